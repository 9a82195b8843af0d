/*
 * Joins two equal-sized banks of Revit elements pair by pair with fittings. Each element is
 * wrapped in a DuctSegment tagged with its bank's ToggleState. The calls must run in this order:
 * constructor, ConnectBanks (computes every segment's intersections and sets each bank's direction
 * vector), ApplyDirections (resolves corners with those vectors and fills Pairs), then
 * RunTransaction (connects each pair inside one TransactionGroup). For fabrication parts,
 * ConnectPair first tries the service button cached in ElbowButtons for the pair's ElbowKey, then
 * falls back to trying every eligible service button. Other elements get a union or elbow family
 * fitting. The bank arrays, the direction vectors, Pairs and the elbow cache are the state these
 * steps share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed partial class FabricationPairBuilder
	{
		/// <summary>
		/// Used for every transaction, deletion and fitting creation in this class, and passed to
		/// the creation helpers.
		/// </summary>
		private readonly Document document;

		/// <summary>
		/// Segments built from the bank A elements through CreateBankASegment, in input order.
		/// GetItemsByKind returns this array for any ToggleState other than Inactive.
		/// </summary>
		private readonly DuctSegment[] bankA;

		/// <summary>
		/// Set by ConnectBanks. ResolveCorners uses it for bank A, and IsCandidate compares
		/// intersection directions against it.
		/// </summary>
		private XYZ bankADirectionVector;

		/// <summary>
		/// Bank B counterpart of bankA, built through CreateBankBSegment. GetItemsByKind returns it
		/// only for ToggleState.Inactive.
		/// </summary>
		private readonly DuctSegment[] bankB;

		private XYZ bankBDirectionVector;

		/// <summary>
		/// Bank A segments followed by bank B segments. ConnectBanks, the unbound-connector check
		/// and ApplyParameters iterate over this array.
		/// </summary>
		private readonly DuctSegment[] allElements;

		/// <summary>
		/// Stays null until ApplyDirections fills it, so RunTransaction depends on ApplyDirections
		/// having run. It holds one entry for each distinct first-side element met in sorted order.
		/// </summary>
		private ElementIntersection[] pairs;

		/// <summary>
		/// Supplies IsSameReference, used for the confirmation check in RunTransaction, and
		/// ConnectorsMatch, used for parallel fabrication pairs.
		/// </summary>
		private readonly TrimExtendCommand command;

		/// <summary>
		/// Caches, per ElbowKey (service id, the first connector's profile, and the width and depth
		/// of both connectors), the service button and sequence value that last produced a
		/// connected fitting. Later pairs with the same key can then skip the full button search.
		/// </summary>
		private readonly Dictionary<ElbowKey, ValueTuple<FabricationServiceButton, int>> elbowButtons = new Dictionary<ElbowKey, ValueTuple<FabricationServiceButton, int>>();

		public FabricationPairBuilder(TrimExtendCommand command, Document document, Element[] bankAElements, Element[] bankBElements)
		{
			this.command = command;
			this.document = document;
			// Each element is wrapped in input order, so segment indexes match the element arrays
			// passed in.
			this.bankA = ((IEnumerable<Element>)bankAElements).Select(new Func<Element, DuctSegment>(this.CreateBankASegment)).ToArray<DuctSegment>();
			this.bankB = ((IEnumerable<Element>)bankBElements).Select(new Func<Element, DuctSegment>(this.CreateBankBSegment)).ToArray<DuctSegment>();
			DuctSegment[] first = this.BankA;
			DuctSegment[] second = this.BankB;
			// The two loops copy bank A and then bank B into one array. The start index, start
			// positions and steps come from ResourceData.
			int index = ResourceData.ReadInt32(32796);
			DuctSegment[] combined = new DuctSegment[first.Length + second.Length];
			DuctSegment[] source = first;
			int position = ResourceData.ReadInt32(32800);
			while (position < source.Length)
			{
				combined[index] = source[position];
				index += ResourceData.ReadInt32(32804);
				position += ResourceData.ReadInt32(32808);
			}
			source = second;
			position = ResourceData.ReadInt32(32812);
			while (position < source.Length)
			{
				combined[index] = source[position];
				index += ResourceData.ReadInt32(32816);
				position += ResourceData.ReadInt32(32820);
			}
			this.allElements = combined;
			// The size check runs after both banks and the combined array are built, so unequal
			// input still builds segments before the CommandException is thrown. Count on an array
			// equals its Length.
			if (this.BankA.Count<DuctSegment>() != this.BankB.Count<DuctSegment>())
			{
				throw new CommandException(Holder0243.Invoke());
			}
		}

		private Document Document
		{
			get
			{
				return this.document;
			}
		}

		private DuctSegment[] BankA
		{
			get
			{
				return this.bankA;
			}
		}

		/// <summary>
		/// A lazy projection, so every enumeration reads the segments' current PrimaryConnector
		/// values.
		/// </summary>
		internal IEnumerable<Connector> BankAConnectors
		{
			get
			{
				return from segment in this.BankA
					select segment.PrimaryConnector;
			}
		}

		public XYZ BankADirectionVector
		{
			get
			{
				return this.bankADirectionVector;
			}
			set
			{
				this.bankADirectionVector = value;
			}
		}

		private DuctSegment[] BankB
		{
			get
			{
				return this.bankB;
			}
		}

		internal IEnumerable<Connector> BankBConnectors
		{
			get
			{
				return from segment in this.BankB
					select segment.PrimaryConnector;
			}
		}

		public XYZ BankBDirectionVector
		{
			get
			{
				return this.bankBDirectionVector;
			}
			set
			{
				this.bankBDirectionVector = value;
			}
		}

		// ConnectBanks stores the origin point when no connector gives a bank its direction;
		// a zero-length vector therefore means that end is still unresolved.
		internal bool HasStartConnector => this.BankADirectionVector != null && !this.BankADirectionVector.IsZeroLength();

		internal bool HasEndConnector => this.BankBDirectionVector != null && !this.BankBDirectionVector.IsZeroLength();

		private DuctSegment[] AllElements
		{
			get
			{
				return this.allElements;
			}
		}

		private ElementIntersection[] Pairs
		{
			get
			{
				return this.pairs;
			}
			set
			{
				this.pairs = value;
			}
		}

		private TrimExtendCommand Command
		{
			get
			{
				return this.command;
			}
		}

		private Dictionary<ElbowKey, ValueTuple<FabricationServiceButton, int>> ElbowButtons
		{
			get
			{
				return this.elbowButtons;
			}
		}

		public void ConnectBanks()
		{
			// The message is fetched once and reused for both failures: an unbound connector and a
			// bank with no intersections at all.
			string message = Holder0092.Invoke();
			DuctSegment[] allSegments = this.AllElements;
			// Intersections are computed for all segments of both banks before any direction is
			// looked up, so FindConnector and IsOverlapping see the intersections of both banks.
			for (int i = ResourceData.ReadInt32(32552); i < allSegments.Length; i += ResourceData.ReadInt32(32556))
			{
				allSegments[i].ComputeIntersections();
			}
			// Fails the whole run as soon as any segment's ElementConnectorSource equals
			// ConnectorHolder.Value.
			if (this.AllElements.Any((DuctSegment unbound) => ElementConnectorSource.Invoke(unbound) == ConnectorHolder.Value))
			{
				throw new CommandException(message);
			}
			Connector connector = FindConnector(this.BankA);
			// The direction comes from the found connector through Slot0202 and then Holder033. A
			// null from FindConnector stores PointRegistry.NoPoint instead.
			this.BankADirectionVector = ((connector != null) ? Holder033.Invoke(Slot0202.Invoke(connector)) : PointRegistry.NoPoint);
			Connector connector2 = FindConnector(this.BankB);
			this.BankBDirectionVector = ((connector2 != null) ? Holder033.Invoke(Slot0202.Invoke(connector2)) : PointRegistry.NoPoint);

			// Searches in three stages. First, the first segment with either end passing
			// ConnectorChecker gives the opposite end. Second, when no segment in the bank
			// overlaps another, matching intersections can decide. Third, the nearest intersection
			// by LocalDistance decides. Only the third stage can throw.
			Connector FindConnector(DuctSegment[] bank)
			{
				for (int i = ResourceData.ReadInt32(104032); i < bank.Length; i += ResourceData.ReadInt32(104036))
				{
					DuctSegment segment = bank[i];
					// Whichever end passes ConnectorChecker, the other end of that segment is
					// returned.
					if (ConnectorChecker.Invoke(ConnectorPicker.Invoke(segment)))
					{
						return StaticHolder662.Invoke(segment);
					}
					if (ConnectorChecker.Invoke(StaticHolder662.Invoke(segment)))
					{
						return ConnectorPicker.Invoke(segment);
					}
				}
				// The intersection-based stage is skipped entirely if any segment in the bank lies
				// on the same line as a segment from the bank its kind selects.
				if (!bank.Any(new Func<DuctSegment, bool>(IsOverlapping)))
				{
					for (int i = ResourceData.ReadInt32(104040); i < bank.Length; i += ResourceData.ReadInt32(104060))
					{
						DuctSegment segment = bank[i];
						DuctSegment[] others = this.GetItemsByKind(SharedHolder1092.Invoke(segment));
						int j = ResourceData.ReadInt32(104044);
						while (j < others.Length)
						{
							ElementHolder holder = new ElementHolder();
							holder.item = others[j];
							// A new ElementHolder is made for each other segment, so the Matches
							// filter keeps only this segment's intersections whose far side is
							// that particular segment.
							ElementIntersection[] matches = SingletonHolder0607.Invoke(segment).Where(new Func<ElementIntersection, bool>(holder.Matches)).ToArray<ElementIntersection>();
							// The first other segment with enough matches settles the result. If
							// all adjacent match directions are close within tolerance, the first
							// match gives the connector. Otherwise the search stops with null, and
							// the bank's direction becomes NoPoint.
							if (matches.Length > ResourceData.ReadInt32(104048))
							{
								if (EnumerableExtensions.AllAdjacent<XYZ>(matches.Select((ElementIntersection match) => HolderOrchid.Invoke(match).Direction), (XYZ left, XYZ right) => RevitExtensions2.AreClose(left, right, ResourceData.ReadDouble(104008))))
								{
									return InstanceHolder133.Invoke(HolderOrchid.Invoke(matches[ResourceData.ReadInt32(104052)]));
								}
								return null;
							}
							j += ResourceData.ReadInt32(104056);
						}
					}
				}
				// Fallback stage: all intersections of the bank, ordered by LocalDistance, and the
				// one at the configured index gives the connector.
				ElementIntersection[] sorted = (from intersection in bank.SelectMany((DuctSegment item) => SingletonHolder0607.Invoke(item))
					orderby intersection.LocalDistance
					select intersection).ToArray<ElementIntersection>();
				if (EnumerableExtensions.IsNullOrEmpty<ElementIntersection>(sorted))
				{
					throw new CommandException(message);
				}
				return InstanceHolder133.Invoke(HolderOrchid.Invoke(sorted[ResourceData.ReadInt32(104064)]));
			}

			bool IsOverlapping(DuctSegment candidate)
			{
				// A candidate overlaps when any segment in the bank selected by its kind has a
				// NormalizedConnectionLine on the same line within the configured tolerance.
				return this.GetItemsByKind(SharedHolder1092.Invoke(candidate)).Any((DuctSegment other) => RevitExtensions2.IsSameLine(candidate.NormalizedConnectionLine, other.NormalizedConnectionLine, ResourceData.ReadDouble(104068)));
			}
		}

		public void ApplyDirections()
		{
			// Both direction vectors must already be set by ConnectBanks, because ResolveCorner
			// receives them here.
			FabricationPairBuilder.ResolveCorners(this.BankA, this.BankADirectionVector);
			FabricationPairBuilder.ResolveCorners(this.BankB, this.BankBDirectionVector);
			// ToArray forces the lazy enumeration once, so its usedIds bookkeeping runs a single
			// time and Pairs becomes a fixed array.
			this.Pairs = this.EnumeratePairCandidates().ToArray<ElementIntersection>();
		}

		private static void ResolveCorners(DuctSegment[] segments, XYZ direction)
		{
			int i = ResourceData.ReadInt32(32560);
			while (i < segments.Length)
			{
				// Each segment resolves its corner against the same bank-wide direction.
				segments[i].ResolveCorner(direction);
				i += ResourceData.ReadInt32(32564);
			}
		}

		public void RunTransaction()
		{
			bool succeeded;
			// The group is named after the CommandName of a new TrimExtendCommand instance, not
			// the command held in this builder.
			TransactionGroup transactionGroup = new TransactionGroup(this.Document, new TrimExtendCommand().CommandName);
			try
			{
				TransactionStatus transactionStatus = transactionGroup.Start();
				// Parameters on all segments are applied in their own transaction before any pair
				// is connected.
				RevitExtensions2.Transact(this.Document, StringResource.ReadString(154647), new Action(ApplyParameters));
				// Carries the user's answer across pairs, so an earlier confirmation can
				// short-circuit later dialogs.
				bool confirmed = (byte)ResourceData.ReadInt32(32568) != 0;
				succeeded = ResourceData.ReadInt32(32572) != 0;
				ElementIntersection[] array = this.Pairs;
				int i = ResourceData.ReadInt32(32576);
				while (i < array.Length)
				{
					ElementIntersection pair = array[i];
					// Confirmation is needed only when the two sides of a pair do not refer to the
					// same reference according to the command.
					if (!this.Command.IsSameReference(InstanceHolder634.Invoke(HolderOrchid.Invoke(pair)), InstanceHolder634.Invoke(FormBuilder.Invoke(pair))))
					{
						if (confirmed || Dialogs.Confirm(Holder0463.Invoke(), StringHolder.Text))
						{
							confirmed = (byte)ResourceData.ReadInt32(32580) != 0;
						}
						else
						{
							// When the user declines, ZetaCell is applied to the group and the
							// method returns without assimilating. The finally block still
							// disposes the group.
							ZetaCell.Invoke(transactionGroup);
							return;
						}
					}
					// Each pair gets its own transaction. The lambda ANDs ConnectPair's result
					// into succeeded, so one false result stays false for the rest of the run.
					TransactionStatus transactionStatus2 = RevitExtensions2.Transact(this.Document, StringResource.ReadString(154696), new Action(() => succeeded &= this.ConnectPair(pair)));
					if (!succeeded)
					{
						// Stops at the first failed pair. The group is then never assimilated, and
						// disposing a started group rolls back all its transactions in Revit.
						break;
					}
					i += ResourceData.ReadInt32(32584);
				}
				if (succeeded)
				{
					TransactionStatus transactionStatus3 = transactionGroup.Assimilate();
				}
			}
			finally
			{
				if (transactionGroup != null)
				{
					transactionGroup.Dispose();
				}
			}

			// For every segment's element that has the configured built-in parameter, applies
			// InstanceHolder365's value through SelfInstanceHolder083. Elements without the
			// parameter are skipped by WhereNotNull, and the returned flag is not used.
			void ApplyParameters()
			{
				DuctSegment[] segments = this.AllElements;
				foreach (Parameter parameter in EnumerableExtensions.WhereNotNull<Parameter>(segments.Select((DuctSegment segment) => SegmentElement.Invoke(segment).get_Parameter((BuiltInParameter)ResourceData.ReadInt32(104016)))))
				{
					bool applied = SelfInstanceHolder083.Invoke(parameter, InstanceHolder365.Invoke());
				}
			}
		}

		/// <summary>
		/// Changes a segment's offset-type parameter while trying to keep its PrimaryConnector in
		/// place. It records the connector position, sets the parameter, then moves the element by
		/// a vector built from the new and recorded positions. Nothing happens when Holder1046
		/// reports true for the parameter.
		/// </summary>
		private static void ApplyOffset(DuctSegment segment, double distance)
		{
			Parameter parameter = SegmentElement.Invoke(segment).get_Parameter((BuiltInParameter)ResourceData.ReadInt32(32588));
			if (!Holder1046.Invoke(parameter))
			{
				XYZ origin = SelfHolder422.Invoke(segment.PrimaryConnector);
				bool flag = parameter.Set(distance);
				SentinelHolder122.Invoke(SegmentElement.Invoke(segment).Document);
				ElementTransforms.Move(SegmentElement.Invoke(segment), VectorTransform.Invoke(InstanceHolder1104.Invoke(SelfHolder422.Invoke(segment.PrimaryConnector), origin)));
			}
		}

		/// <summary>
		/// Matches bank A elements to bank B elements one to one. The candidate intersections are
		/// sorted along the first candidate's far-side line. For each new first-side element, the
		/// nearest far-side element not yet used is taken. Near-side and far-side keys share one
		/// usedIds set.
		/// </summary>
		private IEnumerable<ElementIntersection> EnumeratePairCandidates()
		{
			HashSet<ElementId> usedIds = new HashSet<ElementId>();
			ElementIntersection[] candidates = this.BankA.SelectMany((DuctSegment segment) => SingletonHolder0607.Invoke(segment)).Where(new Func<ElementIntersection, bool>(IsCandidate)).ToArray<ElementIntersection>();
			// A CommandException is thrown when no bank A intersection passes IsCandidate.
			if (EnumerableExtensions.IsNullOrEmpty<ElementIntersection>(candidates))
			{
				throw new CommandException(Holder107.Invoke());
			}
			Line referenceLine = Holder0795.Invoke(FormBuilder.Invoke(candidates.First<ElementIntersection>()));
			// Candidates are ordered by where their near-side connector falls relative to the
			// reference line, so pairing follows that line's order.
			ElementIntersection[] sorted = candidates.OrderBy((ElementIntersection candidate) => SingletonHolder042.Invoke(SingletonHolder0749.Invoke(referenceLine, SelfHolder422.Invoke(InstanceHolder133.Invoke(HolderOrchid.Invoke(candidate)))))).ToArray<ElementIntersection>();
			for (int i = ResourceData.ReadInt32(104192); i < sorted.Length; i += ResourceData.ReadInt32(104208))
			{
				ElementIntersection current = sorted[i];
				// Add returns false for an element already handled, so each first-side element
				// yields at most once.
				if (!usedIds.Add(HolderOrchid.Invoke(current).ElementKey))
				{
					continue;
				}
				Line line = Holder0795.Invoke(HolderOrchid.Invoke(current));
				// The FirstOrDefault predicate adds keys as it goes, and the first far-side key
				// not already in the set is taken. For example, if A1 meets B1 and B2 and B1 was
				// taken by A0, B1 is rejected and B2 is chosen and recorded. If every far side is
				// taken, the default value is yielded.
				yield return candidates.Where((ElementIntersection candidate) => SingletonHolder04311.Invoke(HolderOrchid.Invoke(candidate).ElementKey, HolderOrchid.Invoke(current).ElementKey)).OrderBy((ElementIntersection candidate) => SingletonHolder042.Invoke(SingletonHolder0749.Invoke(line, SingletonHolder0899.Invoke(candidate)))).FirstOrDefault((ElementIntersection candidate) => usedIds.Add(FormBuilder.Invoke(candidate).ElementKey));
			}

			bool IsCandidate(ElementIntersection intersection)
			{
				// An intersection whose near side matches bank A's vector and far side matches
				// bank B's vector returns the configured result at the end. Otherwise the swapped
				// orientation is tested, and anything else returns the other configured result.
				if (!RevitExtensions2.AreClose(HolderOrchid.Invoke(intersection).Direction, this.BankADirectionVector, ResourceData.ReadDouble(104080)) || !RevitExtensions2.AreClose(FormBuilder.Invoke(intersection).Direction, this.BankBDirectionVector, ResourceData.ReadDouble(104088)))
				{
					if (RevitExtensions2.AreClose(FormBuilder.Invoke(intersection).Direction, this.BankADirectionVector, ResourceData.ReadDouble(104096)))
					{
						return RevitExtensions2.AreClose(HolderOrchid.Invoke(intersection).Direction, this.BankBDirectionVector, ResourceData.ReadDouble(104104));
					}
					return ResourceData.ReadInt32(104112) != 0;
				}
				return ResourceData.ReadInt32(104116) != 0;
			}
		}

		private bool ConnectPair(ElementIntersection pair)
		{
			DuctSegment firstItem;
			DuctSegment secondItem;
			// When the near side is of any kind other than Inactive, the sides swap, so firstItem
			// is always taken from the far side in that case.
			if (SharedHolder1092.Invoke(InstanceHolder634.Invoke(HolderOrchid.Invoke(pair))) != ToggleState.Inactive)
			{
				firstItem = InstanceHolder634.Invoke(FormBuilder.Invoke(pair));
				secondItem = InstanceHolder634.Invoke(HolderOrchid.Invoke(pair));
			}
			else
			{
				secondItem = InstanceHolder634.Invoke(FormBuilder.Invoke(pair));
				firstItem = InstanceHolder634.Invoke(HolderOrchid.Invoke(pair));
			}
			Element firstElement = SegmentElement.Invoke(firstItem);
			FabricationPart fabricationPart = FabricationPartCaster2.TryCast(firstElement);
			// The fabrication path runs only when both elements are FabricationParts. Mixed or
			// non-fabrication pairs fall through to the family fitting path below.
			if (fabricationPart != null && FabricationPartCaster2.TryCast(SegmentElement.Invoke(secondItem)) != null)
			{
				if (pair.IsNearlyParallel)
				{
					// Parallel fabrication parts are not given a fitting; the result depends only
					// on whether the command reports matching connectors.
					return this.Command.ConnectorsMatch(ElementConnectorSource.Invoke(firstItem), ElementConnectorSource.Invoke(secondItem));
				}
				double angle = pair.Angle;
				List<ElementId> failedIds = new List<ElementId>();
				bool connected = (byte)ResourceData.ReadInt32(32596) != 0;
				// Both PrimaryConnector positions are captured before any fitting moves the
				// segments. ReconnectFitting passes them back to InstanceHolder0768 afterward.
				ValueTuple<XYZ, XYZ> endpoints = new ValueTuple<XYZ, XYZ>(SelfHolder422.Invoke(firstItem.PrimaryConnector), SelfHolder422.Invoke(secondItem.PrimaryConnector));
				ElbowKey key = new ElbowKey(ServiceIdReader.Invoke(fabricationPart), InstanceHolder00510.Invoke(ElementConnectorSource.Invoke(firstItem)), FabricationPairBuilder.GetConnectorWidth(ElementConnectorSource.Invoke(firstItem)), FabricationPairBuilder.GetConnectorDepth(ElementConnectorSource.Invoke(firstItem)), FabricationPairBuilder.GetConnectorWidth(ElementConnectorSource.Invoke(secondItem)), FabricationPairBuilder.GetConnectorDepth(ElementConnectorSource.Invoke(secondItem)));
				ValueTuple<FabricationServiceButton, int> buttonAndSequence;
				// The cached path is taken only when the key is cached and CreateFitting succeeds
				// within RetryHelper's configured attempts.
				if (this.ElbowButtons.TryGetValue(key, out buttonAndSequence) && RetryHelper.TryExecute<FabricationPart>(new Func<FabricationPart>(CreateFitting), out FabricationPart fitting, (Action<Exception>)null, (Action)null, ResourceData.ReadInt32(32600), ResourceData.ReadInt32(32604)))
				{
					ElementId fittingId = fitting.Id;
					try
					{
						// A cached sequence value is reapplied only when it reaches the configured
						// minimum.
						if (buttonAndSequence.Item2 >= ResourceData.ReadInt32(32608))
						{
							ServiceHolder332.Invoke(fitting, buttonAndSequence.Item2);
						}
						Connector[] array = RevitExtensions2.GetConnectors(fitting, Array.Empty<ConnectorType>()).ToArray<Connector>();
						ConnectConnectors(array);
						InstanceHolder685.Invoke(this.Document, ElementConnectorSource.Invoke(firstItem), array[ResourceData.ReadInt32(32612)]);
						InstanceHolder685.Invoke(this.Document, ElementConnectorSource.Invoke(secondItem), array[ResourceData.ReadInt32(32616)]);
						ReconnectFitting(fitting);
						return ResourceData.ReadInt32(32620) != 0;
					}
					catch (Autodesk.Revit.Exceptions.InvalidObjectException)
					{
						return ResourceData.ReadInt32(32624) != 0;
					}
					catch (Exception)
					{
						// Any other failure deletes the cached fitting. Execution then falls
						// through to the full button search below.
						ICollection<ElementId> deletedFittingIds = this.Document.Delete(fittingId);
					}
				}
				// EnumerateServiceButtonParts is lazy, so each trial part is created only when the
				// loop asks for it, and breaking on success stops further parts from being
				// created.
				foreach (ValueTuple<FabricationPart, FabricationServiceButton> valueTuple in this.EnumerateServiceButtonParts(fabricationPart, angle))
				{
					FabricationPart part = valueTuple.Item1;
					FabricationServiceButton button = valueTuple.Item2;
					Connector[] array2 = RevitExtensions2.GetConnectors(part, Array.Empty<ConnectorType>()).ToArray<Connector>();
					// EnumerateFabricationParts may change the trial part's sequence between
					// yields. Each yield is another sizing to try connecting.
					foreach (FabricationPart candidate in FabricationPairBuilder.EnumerateFabricationParts(new ValueTuple<Element, Connector>(SegmentElement.Invoke(firstItem), ElementConnectorSource.Invoke(firstItem)), new ValueTuple<Element, Connector>(SegmentElement.Invoke(secondItem), ElementConnectorSource.Invoke(secondItem)), array2[ResourceData.ReadInt32(32628)], array2[ResourceData.ReadInt32(32632)], ResourceData.ReadInt32(32636) != 0))
					{
						try
						{
							ConnectConnectors(array2);
						}
						catch (Autodesk.Revit.Exceptions.InvalidObjectException)
						{
							// An invalid object during alignment stops the whole pair with the
							// configured result.
							return ResourceData.ReadInt32(32640) != 0;
						}
						try
						{
							InstanceHolder685.Invoke(this.Document, ElementConnectorSource.Invoke(firstItem), array2[ResourceData.ReadInt32(32644)]);
							bool secondConnected = InstanceHolder685.Invoke(this.Document, ElementConnectorSource.Invoke(secondItem), array2[ResourceData.ReadInt32(32648)]);
							connected = (byte)ResourceData.ReadInt32(32652) != 0;
							break;
						}
						catch
						{
						}
					}
					if (connected)
					{
						ReconnectFitting(part);
						// The working button and the part's current sequence value are stored, so
						// later pairs with the same ElbowKey can use the cached path.
						ElbowButtonWriter.Invoke(this.ElbowButtons, key, new ValueTuple<FabricationServiceButton, int>(button, InstanceHolder593.Invoke(part)));
						break;
					}
					// Parts that never connected are collected and deleted together after the
					// loop.
					failedIds.Add(part.Id);
				}
				if (failedIds.Count > ResourceData.ReadInt32(32656))
				{
					ICollection<ElementId> deletedIds = this.Document.Delete(failedIds);
				}
				if (connected)
				{
					return ResourceData.ReadInt32(32680) != 0;
				}
				// Reached only when no service button produced a connected fitting.
				throw new CommandException(SingletonHolder0125.Invoke());

				FabricationPart CreateFitting()
				{
					// Creates a fitting from the cached button, using the configured value and the
					// InstanceHolder0808 value of the first fabrication part.
					return InstanceHolder00811.Invoke(this.Document, buttonAndSequence.Item1, ResourceData.ReadInt32(104168), InstanceHolder0808.Invoke(fabricationPart));
				}

				// When the first item is a FabricationPart and HollowLedgerHolder is true for it,
				// copies its SelfHolder55 value onto the new fitting. It then passes both
				// segments' PrimaryConnectors and their captured positions to InstanceHolder0768,
				// between two SentinelHolder122 calls.
				void ReconnectFitting(FabricationPart newFitting)
				{
					FabricationPart firstPart = FabricationPartCaster2.TryCast(SegmentElement.Invoke(firstItem));
					if (firstPart != null && HollowLedgerHolder.Invoke(firstPart) && newFitting != null)
					{
						InstanceHolder0979.Invoke(newFitting, SelfHolder55.Invoke(firstPart));
					}
					SentinelHolder122.Invoke(this.Document);
					InstanceHolder0768.Invoke(firstItem.PrimaryConnector, endpoints.Item1);
					InstanceHolder0768.Invoke(secondItem.PrimaryConnector, endpoints.Item2);
					SentinelHolder122.Invoke(this.Document);
				}

				// Aligns the fitting, trims or extends both segments so the fitting's corner meets
				// the pair's point, then aligns again. For example, if the pair point's
				// InstanceHolder10214 value against the first connector is 10 and firstDistance is
				// 3, ApplyOffset receives 7.
				void ConnectConnectors(Connector[] fittingConnectors)
				{
					FabricationPairBuilder.AlignConnector(ResourceData.ReadInt32(104120) != 0, firstItem, secondItem, fittingConnectors[ResourceData.ReadInt32(104124)], fittingConnectors[ResourceData.ReadInt32(104128)]);
					FabricationPairBuilder.AlignConnector(ResourceData.ReadInt32(104132) != 0, firstItem, secondItem, fittingConnectors[ResourceData.ReadInt32(104136)], fittingConnectors[ResourceData.ReadInt32(104140)]);
					double firstDistance;
					double secondDistance;
					FabricationPairBuilder.GetIntersectionDistances(firstItem, secondItem, fittingConnectors, out firstDistance, out secondDistance);
					FabricationPairBuilder.ApplyOffset(firstItem, InstanceHolder10214.Invoke(SingletonHolder0899.Invoke(pair), SelfHolder422.Invoke(firstItem.PrimaryConnector)) - firstDistance);
					FabricationPairBuilder.ApplyOffset(secondItem, InstanceHolder10214.Invoke(SingletonHolder0899.Invoke(pair), SelfHolder422.Invoke(secondItem.PrimaryConnector)) - secondDistance);
					FabricationPairBuilder.AlignConnector(ResourceData.ReadInt32(104144) != 0, firstItem, secondItem, fittingConnectors[ResourceData.ReadInt32(104148)], fittingConnectors[ResourceData.ReadInt32(104152)]);
					FabricationPairBuilder.AlignConnector(ResourceData.ReadInt32(104156) != 0, firstItem, secondItem, fittingConnectors[ResourceData.ReadInt32(104160)], fittingConnectors[ResourceData.ReadInt32(104164)]);
				}
			}
			// The family fitting path. Parallel pairs get a union; other pairs get an elbow.
			if (pair.IsNearlyParallel)
			{
				if (RevitExtensions2.IsFabricatedOrAccessory(SegmentElement.Invoke(firstItem)) && RevitExtensions2.IsFabricatedOrAccessory(SegmentElement.Invoke(secondItem)))
				{
					MEPCurve mepcurve = MepCurveTryCaster.TryCastToMepCurve(SegmentElement.Invoke(firstItem));
					if (mepcurve != null)
					{
						// The direct-join branch applies only when the first element is an
						// MEPCurve whose location curve converts to a Line.
						Line line = LineCaster.AsLine(InstanceHolder0396.Invoke(LocationCurveCaster2.CastToLocationCurve(Queue2.Invoke(mepcurve))));
						if (line != null)
						{
							XYZ start = HolderAX.Invoke(line, ResourceData.ReadInt32(32660));
							XYZ end = HolderAX.Invoke(line, ResourceData.ReadInt32(32664));
							// The line end nearer the first item's connector (under the tolerance)
							// is replaced by the second item's connector origin. Otherwise the
							// other end is replaced, so the curve is stretched to reach the second
							// item.
							if (InstanceHolder10214.Invoke(start, SelfHolder422.Invoke(ElementConnectorSource.Invoke(firstItem))) < ResourceData.ReadDouble(32668))
							{
								start = SelfHolder422.Invoke(ElementConnectorSource.Invoke(secondItem));
							}
							else
							{
								end = SelfHolder422.Invoke(ElementConnectorSource.Invoke(secondItem));
							}
							// The connector key is read before the location curve changes, so
							// FindConnectorByKey can locate the connector again afterward.
							string connectorKey = RevitExtensions2.GetConnectorKey(ElementConnectorSource.Invoke(firstItem));
							Reef.Invoke(LocationCurveCaster2.CastToLocationCurve(Queue2.Invoke(mepcurve)), SingletonHolder1296.CreateLine(start, end));
							SentinelHolder122.Invoke(this.Document);
							bool transitioned = FabricationTransitionConnector.ConnectConnectors(RevitExtensions2.FindConnectorByKey(this.Document, connectorKey), ElementConnectorSource.Invoke(secondItem), this.Document);
							return ResourceData.ReadInt32(32676) != 0;
						}
					}
				}
				// Any parallel pair that does not take the curve-stretch branch gets a union
				// fitting between the two connectors.
				FamilyInstance union = InstanceHolder0466.Invoke(DefaultHolder110.Invoke(this.Document), ElementConnectorSource.Invoke(firstItem), ElementConnectorSource.Invoke(secondItem));
				return ResourceData.ReadInt32(32676) != 0;
			}
			try
			{
				FamilyInstance elbow = ElbowFittingFactory.Invoke(DefaultHolder110.Invoke(this.Document), ElementConnectorSource.Invoke(firstItem), ElementConnectorSource.Invoke(secondItem));
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException ex)
			{
				// Elbow creation failures are reported as a CommandException built from
				// ServiceHolder762's text and the exception's InstanceHolder063 value.
				throw new CommandException(Lahar.Invoke(ServiceHolder762.Invoke(), InstanceHolder063.Invoke(ex)));
			}
			return ResourceData.ReadInt32(32680) != 0;
		}

		/// <summary>
		/// Each fitting connector's origin is cast as a ray along its item's normalized line. The
		/// first intersection of the two rays is found, and the distances from that point back to
		/// each origin are returned.
		/// </summary>
		private static void GetIntersectionDistances(DuctSegment firstItem, DuctSegment secondItem, Connector[] connectors, out double firstDistance, out double secondDistance)
		{
			XYZ firstOrigin = SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(32684)]);
			XYZ secondOrigin = SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(32688)]);
			Line firstLine = firstItem.NormalizedConnectionLine;
			Line secondLine = secondItem.NormalizedConnectionLine;
			Line firstRay = Vectors.Invoke(firstOrigin, InstanceHolder05510.Invoke(firstLine));
			Line secondRay = Vectors.Invoke(secondOrigin, InstanceHolder05510.Invoke(secondLine));
			ValueTuple<SetComparisonResult, IntersectionResult> valueTuple = RevitExtensions2.IntersectFirst((Curve)firstRay, (Curve)secondRay);
			XYZ intersectionPoint = StaticHolder182.Invoke(valueTuple.Item2);
			firstDistance = InstanceHolder10214.Invoke(intersectionPoint, firstOrigin);
			secondDistance = InstanceHolder10214.Invoke(intersectionPoint, secondOrigin);
		}

		/// <summary>
		/// Lazily yields trial parts, each created from an eligible service button and fitted to
		/// the angle, for ConnectPair to try in turn. Buttons from the first Item2 group containing
		/// a button that matches the part's fabrication type are preferred. Without such a group,
		/// every in-service button is tried.
		/// </summary>
		private IEnumerable<ValueTuple<FabricationPart, FabricationServiceButton>> EnumerateServiceButtonParts(FabricationPart fabricationPart, double angle)
		{
			Document document = this.Document;
			FabricationConfiguration fabricationConfiguration = RevitExtensions2.GetFabricationConfiguration(document);
			int serviceId = ServiceIdReader.Invoke(fabricationPart);
			IEnumerable<ValueTuple<int, int, FabricationServiceButton>> source = RevitExtensions2.EnumerateServiceButtons(fabricationConfiguration, serviceId).Where(new Func<ValueTuple<int, int, FabricationServiceButton>, bool>(FabricationPairBuilder.IsInService));
			IGrouping<int, ValueTuple<int, int, FabricationServiceButton>> matchingGroup = source.GroupBy((ValueTuple<int, int, FabricationServiceButton> entry) => entry.Item2).FirstOrDefault((IGrouping<int, ValueTuple<int, int, FabricationServiceButton>> grouping) => grouping.Any((ValueTuple<int, int, FabricationServiceButton> entry) => HolderCC.Invoke(entry.Item3, FabricationPartTypeCaster.ToFabricationPartType(RevitExtensions2.GetElementType(fabricationPart)))));
			IEnumerable<FabricationServiceButton> buttons;
			if (matchingGroup != null)
			{
				buttons = matchingGroup.Select((ValueTuple<int, int, FabricationServiceButton> entry) => entry.Item3);
			}
			else
			{
				buttons = source.Select((ValueTuple<int, int, FabricationServiceButton> entry) => entry.Item3);
			}
			foreach (FabricationServiceButton serviceButton in buttons.Where(new Func<FabricationServiceButton, bool>(FabricationPairBuilder.IsServiceButtonValid)))
			{
				FabricationPart part;
				// When RetryHelper cannot create a part within its configured attempts, that
				// button is skipped without a deletion.
				if (!RetryHelper.TryExecute<FabricationPart>(new Func<FabricationPart>(() => InstanceHolder00811.Invoke(this.Document, serviceButton, ResourceData.ReadInt32(104172), InstanceHolder0808.Invoke(fabricationPart))), out part, (Action<Exception>)null, (Action)null, ResourceData.ReadInt32(104440), ResourceData.ReadInt32(104444)))
				{
					continue;
				}
				int connectorCount = RevitExtensions2.GetConnectors(part, Array.Empty<ConnectorType>()).Count<Connector>();
				Parameter parameter;
				// A part with the wrong connector count, or without the angle parameter, is
				// deleted and skipped.
				if (connectorCount != ResourceData.ReadInt32(104448) || (parameter = part.get_Parameter((BuiltInParameter)ResourceData.ReadInt32(104452))) == null)
				{
					ICollection<ElementId> deletedIds = this.Document.Delete(part.Id);
					continue;
				}
				double rawValue = RevitExtensions2.ConvertTo<double>(parameter);
				double currentValue = RevitExtensions2.ConvertUnitsForward(rawValue);
				if (Holder1046.Invoke(parameter))
				{
					// Both values pass through ConvertUnitsForward, so the fixed angle is compared
					// in the same units as the part's value. A mismatch deletes the part.
					double expectedValue = RevitExtensions2.ConvertUnitsForward(angle);
					double? tolerance = null;
					NullableDoubleResetter.ResetNullableDouble(ref tolerance);
					if (!NumericExtensions.IsAlmostEqual(currentValue, expectedValue, tolerance))
					{
						ICollection<ElementId> deletedIds = this.Document.Delete(part.Id);
						continue;
					}
				}
				if (!Holder1046.Invoke(parameter))
				{
					// When Holder1046 is false, the angle is written into the parameter instead of
					// being checked.
					bool flag = RevitExtensions2.SetValue(parameter, (object)angle, ResourceData.ReadInt32(104456) != 0);
					SentinelHolder122.Invoke(this.Document);
				}
				yield return new ValueTuple<FabricationPart, FabricationServiceButton>(part, serviceButton);
			}
		}

		/// <summary>
		/// Compares whether the button's InstanceHolder0106 value is null or empty with the
		/// configured flag.
		/// </summary>
		private static bool IsInService(ValueTuple<int, int, FabricationServiceButton> entry)
		{
			return (StringExtensions.IsNullOrEmpty(InstanceHolder0106.Invoke(entry.Item3)) ? 1 : 0) == ResourceData.ReadInt32(104020);
		}

		private static bool IsServiceButtonValid(FabricationServiceButton serviceButton)
		{
			// A button for which SelfInstanceHolder024 or SelfHolder0063 is true returns the
			// configured constant. Only the remaining buttons are judged by SingletonHolder97.
			if (!SelfInstanceHolder024.Invoke(serviceButton) && !SelfHolder0063.Invoke(serviceButton))
			{
				return (SingletonHolder97.Invoke(serviceButton) ? 1 : 0) == ResourceData.ReadInt32(104024);
			}
			return ResourceData.ReadInt32(104028) != 0;
		}

		/// <summary>
		/// Optionally aligns the fitting connector with the first item's connector first. It then
		/// rotates the connector's owner about the first item's NormalizedConnectionLine by the
		/// angle between the two axes built from the connector directions.
		/// </summary>
		private static void AlignConnector(bool rotate, DuctSegment firstItem, DuctSegment secondItem, Connector connector, Connector otherConnector)
		{
			if (rotate)
			{
				bool flag = ConnectorAligner.Invoke(SegmentElement.Invoke(firstItem).Document, connector, ElementConnectorSource.Invoke(firstItem), ResourceData.ReadDouble(32696));
			}
			XYZ firstAxis = Holder0345.Invoke(Holder033.Invoke(Slot0202.Invoke(ElementConnectorSource.Invoke(firstItem))), Holder033.Invoke(Slot0202.Invoke(otherConnector)));
			XYZ secondAxis = Holder0345.Invoke(Holder033.Invoke(Slot0202.Invoke(ElementConnectorSource.Invoke(secondItem))), Holder033.Invoke(Slot0202.Invoke(ElementConnectorSource.Invoke(firstItem))));
			ElementTransforms.Rotate(InstanceHolder07012.Invoke(connector), firstItem.NormalizedConnectionLine, AngleCalculator.Invoke(firstAxis, secondAxis));
			SentinelHolder122.Invoke(SegmentElement.Invoke(firstItem).Document);
		}

		/// <summary>
		/// Tries three ways to make the part that owns sourceConnector fit both elements, yielding
		/// the part each time it fits. First, dimensions are copied onto its connectors. Second,
		/// all four parameter pairs are compared. Third, the part's sequence is stepped and
		/// re-checked. Nothing is yielded when the profile types differ.
		/// </summary>
		internal static IEnumerable<FabricationPart> EnumerateFabricationParts(ValueTuple<Element, Connector> source, ValueTuple<Element, Connector> target, Connector sourceConnector, Connector targetConnector, bool compareAllParameters = true)
		{
			Document document = source.Item1.Document;
			FabricationPart part = FabricationPartCaster.CastToFabricationPart(InstanceHolder07012.Invoke(sourceConnector));
			// Connector ids are read before any change, so connectors can be fetched again by id
			// if InstanceHolder11217 later rejects the original objects.
			int sourceConnectorId = StaticHolder1144.Invoke(sourceConnector);
			int targetConnectorId = StaticHolder1144.Invoke(targetConnector);
			int sourceItemConnectorId = StaticHolder1144.Invoke(source.Item2);
			int targetItemConnectorId = StaticHolder1144.Invoke(target.Item2);
			if (InstanceHolder00510.Invoke(source.Item2) != InstanceHolder00510.Invoke(sourceConnector) || InstanceHolder00510.Invoke(target.Item2) != InstanceHolder00510.Invoke(targetConnector))
			{
				yield break;
			}
			// MatchConnectorProfiles writes the element connectors' dimensions onto the part's
			// connectors, so this stage changes the part before checking it.
			if (FabricationPairBuilder.MatchConnectorProfiles(source.Item2, sourceConnector) && FabricationPairBuilder.MatchConnectorProfiles(target.Item2, targetConnector))
			{
				SentinelHolder122.Invoke(document);
				if (!SingletonHolder12313.Invoke(part) || !SingletonHolder12313.Invoke(source.Item1) || !SingletonHolder12313.Invoke(target.Item1))
				{
					yield break;
				}
				sourceConnector = (InstanceHolder11217.Invoke(sourceConnector) ? sourceConnector : RevitExtensions2.GetConnectorById(part, sourceConnectorId));
				targetConnector = (InstanceHolder11217.Invoke(targetConnector) ? targetConnector : RevitExtensions2.GetConnectorById(part, targetConnectorId));
				source.Item2 = (InstanceHolder11217.Invoke(source.Item2) ? source.Item2 : RevitExtensions2.GetConnectorById(source.Item1, sourceItemConnectorId));
				target.Item2 = (InstanceHolder11217.Invoke(target.Item2) ? target.Item2 : RevitExtensions2.GetConnectorById(target.Item1, targetItemConnectorId));
				if (!InstanceHolder11217.Invoke(sourceConnector) || !InstanceHolder11217.Invoke(targetConnector) || !InstanceHolder11217.Invoke(source.Item2) || !InstanceHolder11217.Invoke(target.Item2))
				{
					yield break;
				}
				if (RevitExtensions2.AreProfilesCompatible(source.Item2, sourceConnector) && RevitExtensions2.AreProfilesCompatible(target.Item2, targetConnector))
				{
					yield return part;
					yield break;
				}
			}
			if (compareAllParameters)
			{
				bool flag = FabricationPairBuilder.HasEqualParameters(source.Item1, (BuiltInParameter)ResourceData.ReadInt32(104268), (BuiltInParameter)(RevitExtensions2.IsConnectorValid(sourceConnector) ? ResourceData.ReadInt32(104276) : ResourceData.ReadInt32(104272)));
				bool flag2 = FabricationPairBuilder.HasEqualParameters(source.Item1, (BuiltInParameter)ResourceData.ReadInt32(104280), (BuiltInParameter)(RevitExtensions2.IsConnectorValid(sourceConnector) ? ResourceData.ReadInt32(104288) : ResourceData.ReadInt32(104284)));
				bool flag3 = FabricationPairBuilder.HasEqualParameters(target.Item1, (BuiltInParameter)ResourceData.ReadInt32(104292), (BuiltInParameter)(RevitExtensions2.IsConnectorValid(targetConnector) ? ResourceData.ReadInt32(104300) : ResourceData.ReadInt32(104296)));
				bool flag4 = FabricationPairBuilder.HasEqualParameters(target.Item1, (BuiltInParameter)ResourceData.ReadInt32(104304), (BuiltInParameter)(RevitExtensions2.IsConnectorValid(targetConnector) ? ResourceData.ReadInt32(104312) : ResourceData.ReadInt32(104308)));
				// The non-short-circuit & runs all four comparisons every time.
				if (flag & flag2 & flag3 & flag4)
				{
					yield return part;
					yield break;
				}
			}
			// Sequence stepping starts from the configured value, so any earlier sequence on the
			// part is reset first.
			if (InstanceHolder593.Invoke(part) != ResourceData.ReadInt32(104332))
			{
				ServiceHolder332.Invoke(part, ResourceData.ReadInt32(104336));
			}
			while (true)
			{
				bool sourceMatches = FabricationPairBuilder.HasEqualParameters(source.Item1, (BuiltInParameter)ResourceData.ReadInt32(104340), (BuiltInParameter)(RevitExtensions2.IsConnectorValid(sourceConnector) ? ResourceData.ReadInt32(104348) : ResourceData.ReadInt32(104344)));
				bool targetMatches = FabricationPairBuilder.HasEqualParameters(target.Item1, (BuiltInParameter)ResourceData.ReadInt32(104352), (BuiltInParameter)(RevitExtensions2.IsConnectorValid(targetConnector) ? ResourceData.ReadInt32(104360) : ResourceData.ReadInt32(104356)));
				if (sourceMatches & targetMatches)
				{
					yield return part;
				}
				else if (InstanceHolder593.Invoke(part) == ResourceData.ReadInt32(104376))
				{
					yield break;
				}
				// Stepping stops once the next sequence would pass SingletonHolder672's limit less
				// the configured margin. The caller also stops after its first successful
				// connection.
				if (InstanceHolder593.Invoke(part) + ResourceData.ReadInt32(104384) > SingletonHolder672.Invoke(part) - ResourceData.ReadInt32(104388))
				{
					yield break;
				}
				int sequence = InstanceHolder593.Invoke(part);
				ServiceHolder332.Invoke(part, sequence + ResourceData.ReadInt32(104392));
			}
		}

		public DuctSegment[] GetItemsByKind(ToggleState kind)
		{
			// Two-way mapping: any ToggleState other than Inactive selects bank A.
			if (kind != ToggleState.Inactive)
			{
				return this.BankA;
			}
			return this.BankB;
		}

		private DuctSegment CreateBankASegment(Element element)
		{
			return new DuctSegment(this, element, (ToggleState)ResourceData.ReadInt32(32708));
		}

		private DuctSegment CreateBankBSegment(Element element)
		{
			return new DuctSegment(this, element, (ToggleState)ResourceData.ReadInt32(32712));
		}

		internal static double GetConnectorWidth(Connector connector)
		{
			// Round connectors report SentinelHolder23's value for both width and depth, so their
			// ElbowKey holds equal width and depth.
			if (InstanceHolder00510.Invoke(connector) != ConnectorProfileType.Round)
			{
				return ConnectorWidthReader.Invoke(connector);
			}
			return SentinelHolder23.Invoke(connector);
		}

		internal static double GetConnectorDepth(Connector connector)
		{
			if (InstanceHolder00510.Invoke(connector) != ConnectorProfileType.Round)
			{
				return HolderLima.Invoke(connector);
			}
			return SentinelHolder23.Invoke(connector);
		}

		internal static bool HasEqualParameters(Element element, BuiltInParameter firstParameter, BuiltInParameter secondParameter)
		{
			Parameter parameter = element.get_Parameter(firstParameter);
			Parameter parameter2 = element.get_Parameter(secondParameter);
			double? tolerance = null;
			// When either parameter is missing, the configured fallback is returned instead of a
			// comparison.
			if (parameter != null && parameter2 != null)
			{
				double num = parameter.AsDouble();
				double num2 = parameter2.AsDouble();
				NullableDoubleResetter.ResetNullableDouble(ref tolerance);
				return NumericExtensions.IsAlmostEqual(num, num2, tolerance);
			}
			return ResourceData.ReadInt32(32716) != 0;
		}

		/// <summary>
		/// Copies the source connector's size onto the target and reports success. For the
		/// configured profile types, width and depth are copied straight across when the angle
		/// between the connectors lies in the configured range, and crossed over otherwise. Other
		/// profiles copy SentinelHolder23's value. Differing profile types, and any exception,
		/// return configured results without copying.
		/// </summary>
		internal static bool MatchConnectorProfiles(Connector source, Connector target)
		{
			if (InstanceHolder00510.Invoke(source) != InstanceHolder00510.Invoke(target))
			{
				return ResourceData.ReadInt32(32740) != 0;
			}
			try
			{
				ConnectorProfileType profileType = InstanceHolder00510.Invoke(source);
				ConnectorProfileType[] profileTypes = new ConnectorProfileType[ResourceData.ReadInt32(32744)];
				profileTypes[ResourceData.ReadInt32(32748)] = (ConnectorProfileType)ResourceData.ReadInt32(32752);
				profileTypes[ResourceData.ReadInt32(32756)] = (ConnectorProfileType)ResourceData.ReadInt32(32760);
				if (EnumerableExtensions.IsOneOf<ConnectorProfileType>(profileType, profileTypes))
				{
					double num = Holder66.Invoke(AngleCalculator.Invoke(Anchor2.Invoke(Slot0202.Invoke(source)), InstanceHolder01311.Invoke(Anchor2.Invoke(Slot0202.Invoke(target)))));
					if (num >= ResourceData.ReadDouble(32764) && num + ResourceData.ReadDouble(32772) <= ResourceData.ReadDouble(32780))
					{
						StaticHolder1111.Invoke(target, ConnectorWidthReader.Invoke(source));
						StaticHolder223.Invoke(target, HolderLima.Invoke(source));
					}
					else
					{
						StaticHolder1111.Invoke(target, HolderLima.Invoke(source));
						StaticHolder223.Invoke(target, ConnectorWidthReader.Invoke(source));
					}
				}
				else
				{
					InstanceHolder1246.Invoke(target, SentinelHolder23.Invoke(source));
				}
				return ResourceData.ReadInt32(32788) != 0;
			}
			catch
			{
				return ResourceData.ReadInt32(32792) != 0;
			}
		}

		private sealed partial class ElementHolder
		{
			/// <summary>
			/// Set for each other segment in FindConnector's second stage before Matches is used as
			/// the filter.
			/// </summary>
			public DuctSegment item;

			// Keeps the intersections whose far side is the held segment.
			public bool Matches(ElementIntersection intersection)
			{
				return FormBuilder.Invoke(intersection).Element == this.item;
			}
		}
	}
}
