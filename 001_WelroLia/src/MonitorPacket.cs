namespace WelroLia
{
    /// <summary>
    /// MonitorPacket 
    /// </summary>
    public class MonitorPacket
    {
        /// <summary>
        /// Gets or sets the CPU temperature in celsius.
        /// </summary>
        /// <value>
        /// The CPU temp.
        /// </value>
        public double CpuTemp { get; set; } = double.NaN;

        /// <summary>
        /// Gets or sets the CPU temp timestamp.
        /// </summary>
        /// <value>
        /// The CPU temp timestamp.
        /// </value>
        public double CpuTempTimestamp { get; set; }

        /// <summary>
        /// Gets or sets the GPU temperature in celsius.
        /// </summary>
        /// <value>
        /// The GPU temp.
        /// </value>
        public double GpuTemp { get; set; } = double.NaN;

        /// <summary>
        /// Gets or sets the GPU temp timestamp.
        /// </summary>
        /// <value>
        /// The GPU temp timestamp.
        /// </value>
        public double GpuTempTimestamp { get; set; }

        /// <summary>
        /// Gets or sets the CPU utilization as a percent of utilization.
        /// </summary>
        /// <value>
        /// The CPU utilization.
        /// </value>
        public double CpuUtilization { get; set; } = double.NaN;

        /// <summary>
        /// Gets or sets the CPU utilization timestamp.
        /// </summary>
        /// <value>
        /// The CPU utilization timestamp.
        /// </value>
        public double CpuUtilizationTimestamp { get; set; }
    }
}
