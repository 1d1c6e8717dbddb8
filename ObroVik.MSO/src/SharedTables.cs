/// <summary>
/// Holds five static Hashtable fields shared within the assembly; nothing here assigns them, so
/// each starts null.
/// </summary>
internal class SharedTables {
	internal static System.Collections.Hashtable Table1;
	internal static System.Collections.Hashtable Table2;
	internal static System.Collections.Hashtable Table3;
	internal static System.Collections.Hashtable Table4;
	internal static System.Collections.Hashtable Table5;
}
