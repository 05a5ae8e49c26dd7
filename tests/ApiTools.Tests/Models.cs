using ApiTools.Base;
using System.Collections.Generic;

namespace ApiTools.Tests
{
    public class Order : BaseViewModel
    {
        public string? Code { get; set; }
    }

    public class Customer : BaseViewModel
    {
        public string? Name { get; set; }
        public int Age { get; set; }
        public List<Order>? Orders { get; set; }
        /// <summary>
        /// Computed, so tests can check that it follows restored Name and Age.
        /// </summary>
        public string Label => $"{Name} ({Age})";
    }

    /// <summary>
    /// Record variant to check that the record base tracks state like the class base.
    /// </summary>
    public record CustomerRecord : BaseViewModelRecord
    {
        public string? Name { get; set; }
        public int Age { get; set; }
        public string Label => $"{Name} ({Age})";
    }
}
