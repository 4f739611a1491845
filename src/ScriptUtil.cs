/*
 * An empty class with only a parameterless constructor and no state or behavior.
 */
namespace PelriBex
{
	public class ScriptUtil
	{
		public ScriptUtil()
		{
		}
	}
}
