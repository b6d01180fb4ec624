// Stands in for the WooCommerceNET client library (not served): the WooCommerce REST v3 endpoints and the
// fields of their objects that the code reads or sets.
using System.Collections.Generic;
using WooCommerceNET.Base;

namespace WooCommerceNET.WooCommerce.v3
{
    public class WCObject
    {
        public WCObject(RestAPI api)
        {
            Product = new WCItem<Product>(api, "products");
            Category = new WCItem<ProductCategory>(api, "products/categories");
            Attribute = new WCItem<ProductAttribute>(api, "products/attributes");
        }

        public WCItem<Product> Product { get; }
        public WCItem<ProductCategory> Category { get; }
        public WCItem<ProductAttribute> Attribute { get; }
    }

    public class Product
    {
        public ulong? id { get; set; }
        public string sku { get; set; }
        public string name { get; set; }
        // The REST API takes and gives prices as text.
        public string regular_price { get; set; }
        public bool? manage_stock { get; set; }
        public int? stock_quantity { get; set; }
        public List<ProductCategoryLine> categories { get; set; }
        public List<ProductImage> images { get; set; }
    }

    public class ProductCategoryLine
    {
        public ulong? id { get; set; }
        public string name { get; set; }
    }

    public class ProductImage
    {
        public ulong? id { get; set; }
        public string src { get; set; }
    }

    public class ProductCategory
    {
        public ulong? id { get; set; }
        public string name { get; set; }
        public ProductCategoryImage image { get; set; }
    }

    public class ProductCategoryImage
    {
        public string name { get; set; }
        public string src { get; set; }
    }

    public class ProductAttribute
    {
        public string name { get; set; }
    }
}
