/*
 * Checks that PageOptions starts on page 1 with 15 items per page and no search options, and that
 * constructor search text shorter than three characters yields none. Also checks that both add
 * overloads, by name or by a prebuilt option object, append in call order.
 */
using ApiTools.Parameters;
using MoreLinq;
using Xunit;

namespace ApiTools.Tests
{
    public class PageOptionsTests
    {
        [Fact]
        public void SearchTextNeedsThreeCharacters()
        {
            var search = Assert.Single(new PageOptions(1, 15, "abc").SearchOptions!);
            Assert.Equal("abc", search.SearchFor);
            // Text from the constructor carries no SearchIn field.
            Assert.Null(search.SearchIn);

            Assert.Null(new PageOptions(1, 15, "ab").SearchOptions);
        }

        [Fact]
        public void NewPageOptionsStartOnFirstPageAndAppendOptionsInOrder()
        {
            var options = new PageOptions();
            Assert.Equal(1, options.PageNumber);
            Assert.Equal(15, options.ItemsPerPage);
            Assert.Null(options.SearchOptions);

            options.AddSearchOption("Name", "ann");
            options.AddSearchOption(new SearchOptions("City", "York"));
            options.AddOrderByOption("Name", OrderByDirection.Ascending);
            options.AddOrderByOption(new OrderByOptions("Age", OrderByDirection.Descending));

            // Assert.Collection checks both count and order, so the name overload and the object
            // overload must append to the same list.
            Assert.Collection(options.SearchOptions!, s => Assert.Equal("Name", s.SearchIn), s => Assert.Equal("City", s.SearchIn));
            Assert.Collection(options.OrderByOptions!, o => Assert.Equal("Name", o.OrderBy), o => Assert.Equal("Age", o.OrderBy));
        }
    }
}
