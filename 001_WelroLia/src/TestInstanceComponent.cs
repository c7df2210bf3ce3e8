/*
 * Carries a tool instance's identifier, state, error code and failure identifier as plain settable
 * properties.
 */
using Interfaces;
using ToolFrameworkPackage;

namespace WelroLia
{
    internal class TestInstanceComponent : ITestInstanceComponent
    {
        public string ErrorCode { get; set; }

        public string Id { get; set; }

        public State State { get; set; }

        public string FailureId { get; set; }
    }
}
