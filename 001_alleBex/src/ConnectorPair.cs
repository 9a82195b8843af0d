/*
 * Pairs an inside and an outside Revit connector, exposes their owners, joins them through
 * Connect, and computes a direction vector. ComputeDirection returns a non-null value from
 * InstanceHolder0735 if one is there. Otherwise it stores one through SingletonHolder00710, taken
 * from the inside connector's vector or, for a fitting-part owner, from that owner's other
 * connectors, and then returns InstanceHolder0735 again.
 */
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class ConnectorPair
    {
        private readonly Connector _inside;

        private readonly Connector _outside;

        /// <summary>
        /// Backs Direction; it is null until assigned, and the setter accepts null without
        /// checking.
        /// </summary>
        private XYZ _direction;

        public ConnectorPair(Connector inside, Connector outside)
        {
            _inside = inside;
            _outside = outside;
        }

        public Connector InsideSelection => _inside;

        public Connector OutsideSelection => _outside;

        public XYZ InsideOrigin => SelfHolder422.Invoke(ServiceHolder1202.Call(this));

        public Element InsideOwner => InstanceHolder07012.Invoke(ServiceHolder1202.Call(this));

        public Element OutsideOwner => InstanceHolder07012.Invoke(SingletonHolder1079.Call(this));

        internal XYZ Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                _direction = value;
            }
        }

        /// <summary>
        /// Passes the connectors from ServiceHolder1202 and SingletonHolder1079 to Holder1236 in
        /// that order, with no check first.
        /// </summary>
        public void Connect()
        {
            Holder1236.Invoke(ServiceHolder1202.Call(this), SingletonHolder1079.Call(this));
        }

        public XYZ ComputeDirection()
        {
            if ((object)InstanceHolder0735.Call(this) != null)
            {
                return InstanceHolder0735.Call(this);
            }

            // Only a value above the stored threshold leads into the fitting-part handling; an
            // equal or lower value falls to the plain branch at the end.
            if (StaticHolder1144.Invoke(SingletonHolder1079.Call(this)) > ResourceData.ReadInt32(1992))
            {
                if (RevitExtensions2.IsFittingPartType(InsideOwner))
                {
                    // The indexing below needs the owner to yield as many connectors as the stored
                    // indices reach; a shorter array throws.
                    Connector[] source = RevitExtensions2.GetConnectors(InsideOwner).ToArray();
                    Connector other;
                    Connector connector;
                    // Compares the array entry at one stored index with the inside connector to
                    // decide which two entries become other and connector.
                    if (StaticHolder1144.Invoke(source[ResourceData.ReadInt32(1996)]) == StaticHolder1144.Invoke(ServiceHolder1202.Call(this)))
                    {
                        other = source[ResourceData.ReadInt32(2000)];
                        connector = source[ResourceData.ReadInt32(2004)];
                    }
                    else
                    {
                        other = source[ResourceData.ReadInt32(2008)];
                        connector = source[ResourceData.ReadInt32(2012)];
                    }

                    // Any one of three tests is enough: parallel to either transformed vector of
                    // other, or the HolderWhiskeyFour result within tolerance. Then connector's
                    // vector is used as it is.
                    if (RevitExtensions2.IsParallelWithin(Holder033.Invoke(Slot0202.Invoke(connector)), Anchor2.Invoke(Slot0202.Invoke(other)), ResourceData.ReadDouble(2016)) || RevitExtensions2.IsParallelWithin(Holder033.Invoke(Slot0202.Invoke(connector)), SingletonHolder0612.Invoke(Slot0202.Invoke(other)), ResourceData.ReadDouble(2024)) || HolderWhiskeyFour.Invoke(Holder033.Invoke(Slot0202.Invoke(connector)), Holder033.Invoke(Slot0202.Invoke(other))) <= ResourceData.ReadDouble(2032))
                    {
                        SingletonHolder00710.Call(this, Holder033.Invoke(Slot0202.Invoke(connector)));
                    }
                    else
                    {
                        // GetAxisPoint then takes connector's vector against a plane built from
                        // other's vector and HolderWhiskeyTwo.
                        Plane plane = InstanceHolder756.Call(Holder033.Invoke(Slot0202.Invoke(other)), HolderWhiskeyTwo.Call());
                        SingletonHolder00710.Call(this, RevitExtensions2.GetAxisPoint(plane, Holder033.Invoke(Slot0202.Invoke(connector))));
                    }
                }
                else
                {
                    SingletonHolder00710.Call(this, Holder033.Invoke(Slot0202.Invoke(ServiceHolder1202.Call(this))));
                }
            }
            else
            {
                SingletonHolder00710.Call(this, Holder033.Invoke(Slot0202.Invoke(ServiceHolder1202.Call(this))));
            }

            return InstanceHolder0735.Call(this);
        }
    }
}
