/*
 * Tags a class with a category string, kept in the readonly Name.
 */
using System;

namespace Demo
{
    class DemoCategoryAttribute : System.Attribute
    {
        public readonly string Name;
        public DemoCategoryAttribute(string demoCategory)
        {
            Name = demoCategory;
        }
    }
}
