using System;
using System.Collections.Generic;
using Xunit;

namespace ApiTools.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void ViewModelTracksAndRestoresChanges()
        {
            var customer = new Customer { Name = "Ann", Age = 30, Orders = new List<Order> { new Order { Code = "A" } } };
            customer.SaveState();
            Assert.False(customer.IsDirty());

            customer.Name = "Bob";
            Assert.True(customer.IsDirty());

            // A replaced list reference is not rolled back by RestoreState. Only Name and Age
            // return to their saved values.
            var orders = new List<Order> { new Order { Code = "B" } };
            customer.Age = 31;
            customer.Orders = orders;
            customer.RestoreState();

            Assert.Equal("Ann", customer.Name);
            Assert.Equal(30, customer.Age);
            Assert.Same(orders, customer.Orders);
            Assert.Equal("Ann (30)", customer.Label);
            Assert.False(customer.IsDirty());
        }

        [Fact]
        public void IsDirtyBeforeSaveStateNamesSaveState()
        {
            // Calling IsDirty with no saved state throws, and the message names SaveState.
            var error = Assert.Throws<ArgumentNullException>(() => new Customer().IsDirty());

            Assert.Contains("SaveState", error.Message);
        }

        [Fact]
        public void NullOrDefaultValuesCountAsUnset()
        {
            var customer = new Customer();

            // Null, empty or whitespace strings, Guid.Empty, DateTime.MinValue and 1979-01-01 all
            // count as unset. A 2020 date and a new Guid do not.
            Assert.True(customer.IsNullOrDefaultValue(null!));
            Assert.True(customer.IsNullOrDefaultValue(""));
            Assert.True(customer.IsNullOrDefaultValue("  "));
            Assert.True(customer.IsNullOrDefaultValue(Guid.Empty));
            Assert.True(customer.IsNullOrDefaultValue(DateTime.MinValue));
            Assert.True(customer.IsNullOrDefaultValue(new DateTime(1979, 1, 1)));

            Assert.False(customer.IsNullOrDefaultValue("Ann"));
            Assert.False(customer.IsNullOrDefaultValue(Guid.NewGuid()));
            Assert.False(customer.IsNullOrDefaultValue(new DateTime(2020, 5, 1)));
        }

        [Fact]
        public void RecordTracksAndRestoresChanges()
        {
            var customer = new CustomerRecord { Name = "Ann", Age = 30 };
            customer.SaveState();
            Assert.False(customer.IsDirty());

            customer.Name = "Bob";
            customer.Age = 31;
            Assert.True(customer.IsDirty());

            customer.RestoreState();
            Assert.Equal("Ann", customer.Name);
            Assert.Equal(30, customer.Age);
            Assert.Equal("Ann (30)", customer.Label);
            Assert.False(customer.IsDirty());
        }
    }
}
