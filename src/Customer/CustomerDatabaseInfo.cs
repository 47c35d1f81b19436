/*
 * Holds one customer database's connection settings, builds an ADO.NET-style connection string
 * from them, and round-trips them through XML elements named after each property. Reading and
 * writing are symmetric, each calling the base class first, and integrated security is stored as
 * the integer 1 or 0.
 */
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Customer
{
	public class CustomerDatabaseInfo : DTO
	{
		public string AppName { get; set; }
		public string DatabaseType { get; set; }
		public string Server { get; set; }
		public string DatabaseName { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public bool IntegratedSecurity { get; set; }
		public string CompanyId { get; set; }

		/// <summary>
		/// With IntegratedSecurity set, the credentials are left out; otherwise UserName and
		/// Password are inserted verbatim. Both forms set TrustServerCertificate=true. Example:
		/// Server "db1" and DatabaseName "fleet" with integrated security give "Data
		/// Source=db1;Initial Catalog=fleet;Integrated Security=true;TrustServerCertificate=true".
		/// </summary>
		public string ConnectString
		{
			get
			{
				if (IntegratedSecurity)
					return string.Format("Data Source={0};Initial Catalog={1};Integrated Security=true;TrustServerCertificate=true", Server, DatabaseName);
				return string.Format("Data Source={0};Initial Catalog={1};Integrated Security=false;User ID={2};Password={3};TrustServerCertificate=true",
					Server, DatabaseName, UserName, Password);
			}
		}

		public override string ToString() { return this.ConnectString; }

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			this.AppName = ReadSubnode(node, "AppName", string.Empty);
			this.DatabaseType = ReadSubnode(node, "DatabaseType", string.Empty);
			this.Server = ReadSubnode(node, "Server", string.Empty);
			this.DatabaseName = ReadSubnode(node, "DatabaseName", string.Empty);
			this.UserName = ReadSubnode(node, "UserName", string.Empty);
			this.Password = ReadSubnode(node, "Password", string.Empty);
			// Any positive stored value counts as true, so 1 or 2 both enable integrated security,
			// while 0 or a missing element (default 0) disables it.
			var val = ReadSubnode(node, "IntegratedSecurity", 0);
			this.IntegratedSecurity = val > 0;
			this.CompanyId = ReadSubnode(node, "CompanyId", string.Empty);
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node, "AppName", this.AppName);
			WriteString(node, "DatabaseType", this.DatabaseType);
			WriteString(node, "Server", this.Server);
			WriteString(node, "DatabaseName", this.DatabaseName);
			WriteString(node, "UserName", this.UserName);
			WriteString(node, "Password", this.Password);
			WriteInteger(node, "IntegratedSecurity", this.IntegratedSecurity ? 1 : 0);
			WriteString(node, "CompanyId", this.CompanyId);
		}
	}
}
