/*
 * Holds a decimal default tolerance and a list of per-site tolerance objects, and moves both to
 * and from XML through the DTO serialization hooks. The default is stored as DFT text in the
 * invariant culture. The sites are nested under a Sites element, one child per site, and each site
 * object reads or writes its own child element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using System.Web;
using Zenlanix;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.SystemOption {
	public class CurfewMovementTolerance : DTO {
		public const decimal DEFAULT_TOLERANCE = 0.0002m;
		public decimal DefaultTolerance { get; set; } = DEFAULT_TOLERANCE;
		/// <summary>
		/// Reading appends to this list. Writing leaves out Sites when the list is empty, and
		/// reading treats a missing Sites element as no sites.
		/// </summary>
		public List<JobSiteCurfewMovementTolerance> JobSites { get; private set; } = new List<JobSiteCurfewMovementTolerance>();
		protected override void OnXmlDeserialize(XElement node) {
			base.OnXmlDeserialize(node);
			// A missing DFT element gives 0 rather than DEFAULT_TOLERANCE, and the value is parsed
			// under the invariant culture.
			this.DefaultTolerance = Convert.ToDecimal(ReadSubnode(node, "DFT", "0"), CultureInfo.InvariantCulture);
			XElement sitesElem = node.Element("Sites");
			if (sitesElem != null) {
				// Every child is read whatever its name, although the writer names each child
				// Site.
				foreach (XElement elem in sitesElem.Elements()) {
					JobSiteCurfewMovementTolerance tol = new JobSiteCurfewMovementTolerance();
					tol.FillFromXml(elem);
					this.JobSites.Add(tol);
				}
			}
		}

		protected override void OnXmlSerialize(XElement node) {
			base.OnXmlSerialize(node);
			WriteString(node, "DFT", this.DefaultTolerance.ToString(CultureInfo.InvariantCulture));
			if (this.JobSites.Count > 0) {
				XElement sitesElem = WriteString(node, "Sites", string.Empty);
				foreach (var tol in this.JobSites) {
					XElement elem = WriteString(sitesElem, "Site", string.Empty);
					tol.ToXml(elem);
				}
			}
		}
	}
}
