// Stand-in for the maker's shared Interfaces package, which no registry serves.
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace Interfaces
{
    /// <summary>
    /// A group of tests as the page lists it.
    /// </summary>
    public interface ITestGroupComponent
    {
        string Name { get; set; }

        bool IsView { get; set; }

        ICollection<ITestComponent> Tools { get; }
    }

    /// <summary>
    /// One test of a group, with its state and its instances.
    /// </summary>
    public interface ITestComponent
    {
        Guid Id { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string Instructions { get; set; }

        State State { get; set; }

        State LastResult { get; set; }

        ICollection<ITestInstanceComponent> Instances { get; }
    }

    /// <summary>
    /// The latest outcome of one instance of a test.
    /// </summary>
    public interface ITestInstanceComponent
    {
        string Id { get; set; }

        State State { get; set; }

        string ErrorCode { get; set; }

        string FailureId { get; set; }
    }
}
