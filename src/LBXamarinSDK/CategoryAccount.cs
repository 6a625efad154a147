/*
 * Declares an LBModel subtype that adds no members of its own.
 */
namespace LBXamarinSDK
{
	public class CategoryAccount : LBModel
	{
	}
}
