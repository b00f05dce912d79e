/*
 * Declares an attribute that can be placed several times on the same class, struct, enum or
 * interface, taking a name string when applied.
 */
using System;

namespace CustomControls
{
    [Author("Doe, Jane")]
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Struct |
                    AttributeTargets.Enum |
                    AttributeTargets.Interface,
                    AllowMultiple = true)]
    class AuthorAttribute : System.Attribute
    {
        public AuthorAttribute(string authorName) { }
    }
}
