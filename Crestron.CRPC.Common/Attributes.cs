using System;

namespace Crestron.CRPC.Common
{
    /// <summary>
    /// Marks a class whose instances can be registered with a CRPC directory.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class CrpcObjectAttribute : Attribute
    {
        public string Guid { get; private set; }
        public string Version { get; set; }

        public CrpcObjectAttribute(string guid)
        {
            Guid = guid;
        }
    }

    /// <summary>
    /// Exposes a method, property or event; Name overrides the member name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = false)]
    public class CrpcMemberAttribute : Attribute
    {
        public string Name { get; set; }

        public CrpcMemberAttribute()
        {
        }

        public CrpcMemberAttribute(string name)
        {
            Name = name;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true)]
    public class CrpcCategoryAttribute : Attribute
    {
        public string Name { get; set; }

        public CrpcCategoryAttribute(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// Marks an interface that a registered object reports in its "interfaces" list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
    public class CrpcInterfaceAttribute : Attribute
    {
        public string Name { get; set; }
    }
}
