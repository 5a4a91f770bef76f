using System;

namespace Demo
{
    class DemoNameAttribute : System.Attribute
    {
        /// <summary>
        /// The page's title in the tree.
        /// </summary>
        public readonly string Name;
        /// <summary>
        /// The page's place among its category's pages; it becomes DemoTreeNode.Order.
        /// </summary>
        public readonly int Order;
        public DemoNameAttribute(string name, int order)
        {
            Name = name;
            Order = order;
        }
    }
}
