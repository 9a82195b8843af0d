using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal sealed class ElementConnectorInfo
	{
		/// <summary>
		/// The caller's list is stored by reference, so later changes to it show through
		/// OpenConnectors.
		/// </summary>
		public ElementConnectorInfo(Element modelElement, List<Connector> modelOpenConnectors)
		{
			this.ModelElement = modelElement;
			this.MOpenConnectors = modelOpenConnectors;
		}

		public ElementConnectorInfo(Element modelElement, bool considerAllConnectors = false)
		{
			this.ModelElement = modelElement;
			bool flag = !considerAllConnectors;
			List<Connector> modelOpenConnectors;
			// When considerAllConnectors is clear, connectors are kept only if both the origin check and the
			// connection check match stored resource values. When it is set, every connector is
			// kept without filtering.
			if (flag)
			{
				modelOpenConnectors = (from c in modelElement.GetConnectors(new ConnectorType[0])
					where (RevitExtensions2.HasNoOrigin(c) ? 1 : 0) == ResourceData.ReadInt32(104644)
					where (ConnectorChecker.IsConnected(c) ? 1 : 0) == ResourceData.ReadInt32(104648)
					select c).ToList<Connector>();
			}
			else
			{
				modelOpenConnectors = modelElement.GetConnectors(new ConnectorType[0]).ToList<Connector>();
			}
			this.MOpenConnectors = modelOpenConnectors;
		}

		public Element Element
		{
			get
			{
				return this.ModelElement;
			}
		}

		public List<Connector> OpenConnectors
		{
			get
			{
				return this.MOpenConnectors;
			}
		}

		private readonly Element ModelElement;

		private readonly List<Connector> MOpenConnectors;
	}
}
