using System;
using System.Collections.Generic;
using Interfaces;
using ToolFrameworkPackage;

namespace WelroLia.WebApi
{
    /// <summary>
    /// One test as GroupLoad reports it, with an instance component per instance.
    /// </summary>
    internal class TestComponent : ITestComponent
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Instructions { get; set; }

        public State State { get; set; }

        public State LastResult { get; set; }

        public ICollection<ITestInstanceComponent> Instances { get; } = new List<ITestInstanceComponent>();
    }
}
