/*
 * Contract that turns a SEMObjectDetailType and a GetStringOption into a string.
 */
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjects.Design
{
    public interface IGetString
    {
        string GetStringByDetailType(SEMObjectDetailType detailType, GetStringOption option);
    }
}
