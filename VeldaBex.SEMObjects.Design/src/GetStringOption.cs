/*
 * Options object carrying a single Negative flag, with no behavior of its own.
 */
namespace VeldaBex.SEMObjects.Design
{
    public class GetStringOption
    {
        public bool Negative
        {
            get;
            set;
        }
    }
}
