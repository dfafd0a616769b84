/*
 * Declares an internal Condition enumeration and a factory delegate producing IJsonWrapper
 * instances.
 */
namespace LitJson
{
    internal enum Condition   {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }

    public delegate IJsonWrapper WrapperFactory();
}
