/*
 * An attribute with no behaviour; its constructor accepts a type and ignores it.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}
