using System.Data;

internal sealed class DataSetFactory
{
	// Constructor
	public DataSetFactory()
		: base()
	{
	}
	
	internal static DataSet CreateDataSet()
	{
		DataSet dataSet = new DataSet(AppConstants.AppTitle);
		DataSetFactory.CreateTables(dataSet);
		return dataSet;
	}
	private static void CreateTables(DataSet dataSet)
	{
	}
}
