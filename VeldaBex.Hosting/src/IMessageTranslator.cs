/*
 * Contract for turning a numeric code into its message text.
 */
namespace VeldaBex.Hosting
{
    public interface IMessageTranslator
    {
        string Translate(int code);
    }
}
