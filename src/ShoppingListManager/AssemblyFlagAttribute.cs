/*
 * Declares an assembly-level attribute that holds one boolean flag and a separate "is set" marker,
 * and reports each through its own getter.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
#pragma warning disable 169
namespace ShoppingListManager {
    [ComVisible(true)]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=false)]
    internal sealed class AssemblyFlagAttribute : Attribute {
        private bool flag;
        private bool isSet;
        /// <summary>
        /// The constructor sets isSet to true, so IsFlagSet reports true until SetFlag is called
        /// with false.
        /// </summary>
        public AssemblyFlagAttribute(bool value) {
            flag = value;
            isSet = true;
        }
        public bool GetFlag() {
            return flag;
        }
        public bool IsFlagSet() {
            return isSet;
        }
        public void SetFlag(bool value) {
            isSet = value;
        }
    }
}
