/*
 * Builds a page of two products with the search text "lamp" and a descending Price ordering, then
 * prints it and a 400 error as indented JSON. It then saves the first product's state, changes its
 * price and restores it, printing IsDirty after each step.
 */
using ApiTools.ApiResponses;
using ApiTools.Base;
using ApiTools.Parameters;
using MoreLinq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ApiTools.Example
{
    public class Product : BaseViewModel
    {
        public string? Name { get; set; }
        public decimal Price { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            var pageOptions = new PageOptions(1, 2, "lamp");
            pageOptions.AddOrderByOption("Price", OrderByDirection.Descending);
            var products = new List<Product>
            {
                new Product { Name = "Desk lamp", Price = 30m },
                new Product { Name = "Floor lamp", Price = 25m }
            };

            Console.WriteLine("Paged response:");
            // The total of 7 is the full item count across pages, separate from the two models in
            // this page.
            Console.WriteLine(JsonConvert.SerializeObject(ApiResponse<Product>.GetSuccessResponse(products, pageOptions, 7), Formatting.Indented));
            Console.WriteLine("400 response:");
            Console.WriteLine(JsonConvert.SerializeObject(ApiResponse<Product>.Get400Response("Price must be positive."), Formatting.Indented));

            var product = products[0];
            product.SaveState();
            Console.WriteLine($"After SaveState, IsDirty: {product.IsDirty()}");
            product.Price = 35m;
            Console.WriteLine($"Price set to {product.Price}, IsDirty: {product.IsDirty()}");
            product.RestoreState();
            Console.WriteLine($"After RestoreState, Price: {product.Price}, IsDirty: {product.IsDirty()}");
        }
    }
}
