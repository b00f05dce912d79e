using System;
using System.ComponentModel;

namespace SparkEdit
{
    /// <summary>
    /// Менеджер ресурсов форм: ресурсы (.resx) того типа, что передан дизайнером
    /// </summary>
    public class MyResourceManager : ComponentResourceManager
    {
        public MyResourceManager(Type t) : base(t)
        {
        }
    }
}
