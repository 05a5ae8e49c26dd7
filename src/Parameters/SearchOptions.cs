/*
 * One search request: the text to look for and, optionally, the field to look in; the one-argument
 * constructor leaves SearchIn null.
 */
namespace ApiTools.Parameters
{
    public class SearchOptions
    {
        public string? SearchIn { get; set; }
        public string? SearchFor { get; set; }

        public SearchOptions()
        {
        }

        public SearchOptions(string searchFor)
        {
            SearchFor = searchFor;
        }

        public SearchOptions(string searchIn, string searchFor)
        {
            SearchIn = searchIn;
            SearchFor = searchFor;
        }
    }
}
