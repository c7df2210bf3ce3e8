using System.Collections.Generic;
using Interfaces;

namespace WelroLia.WebApi
{
    /// <summary>
    /// A group of tests as GroupLoad reports it.
    /// </summary>
    internal class TestGroupComponent : ITestGroupComponent
    {
        public string Name { get; set; }

        public bool IsView { get; set; }

        public ICollection<ITestComponent> Tools { get; } = new List<ITestComponent>();
    }
}
