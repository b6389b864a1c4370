namespace Dorrezo.Communication.LifeSensor.Mockup
{
    /// <summary>
    /// Passed to each HealthRecord, which reads only RootPath from it; any other IConfiguration
    /// leaves RootPath null.
    /// </summary>
    public class MockupConfiguration : IConfiguration
    {

		private string _RootPath;

		/// <summary>
		/// Root path for the file system
		/// </summary>
		public string RootPath
		{
		
			get { return this._RootPath; }

			set { this._RootPath = value; }
		
		}
    }
}
