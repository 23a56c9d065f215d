namespace i_Fetch
{
	// Names of the <settings> elements in preferences.xml; FormMain.FnResetSettings fills it on first use.
	public class ClassCommon
	{
		public static System.Collections.Hashtable hashComponents;
	}
}
