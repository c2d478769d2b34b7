/*
 * An attribute whose constructor takes a Type and stores nothing, so it only marks its target.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    {

    }
}
