/*
 * Card specifications numbered implicitly from zero in declaration order, so inserting a member
 * shifts every later value.
 */
namespace Dorrezo.Communication.Data
{
	public enum CardSpecification
	{
		Undefined,
		KVK,
		eHC,
		eHCSolralin11,
		eHCSolralin12,
		eHCSolralin13,
		ELGK,
		gGVGBund,
	}
}
