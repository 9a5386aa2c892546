/*
 * Exposes the child sections of anything that holds sections: the manager or a section.
 */
namespace VeldaBex.Concert.StringManager
{
	public interface ISectionOwner
	{
		StringSectionCollection Sections { get; }
	}
}
