using System.Collections.Generic;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// The validation results an editor shows, each found by the property it names.
    /// </summary>
    public class SEMObjectPropertyErrorResultList : List<SEMObjectValidationResult>
    {
        public void BuildErrorListFrom(IEnumerable<SEMObjectValidationResult> results)
        {
            this.Clear();
            if (results != null)
            {
                this.AddRange(results);
            }
        }

        /// <summary>
        /// Positions in the list of the results about the given property.
        /// </summary>
        public int[] GetErrorResultIndices(string propertyName)
        {
            List<int> indices = new List<int>();
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i] != null && this[i].PropertyName == propertyName)
                {
                    indices.Add(i);
                }
            }
            return indices.ToArray();
        }
    }
}
