namespace Dorrezo.Evlerio.Services.Legacy.Contract.Statistic
{
	using System;
	using System.Web.Services;
	using System.Data;
using Dorrezo.Common;
    using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetStatistic4ColumnsAndSqlQueryCompletedEventHandler(object sender, GetStatistic4ColumnsAndSqlQueryCompletedEventArgs e);

    [WebServiceBindingAttribute(Name="StatisticServiceBinding", Namespace="http://dorrezo.example/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
	public interface IStatisticService: IDisposable
	{
        [WebMethod]
        DataSet GetStatistic4ColumnsAndSqlQuery(string query);
	}
}
