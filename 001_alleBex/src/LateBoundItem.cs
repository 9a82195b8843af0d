/*
 * Wraps a late-bound object handed in by a LateBoundSession and keeps a list of LateBoundObject
 * children, each built from an entry that the wrapped object returns through the member named by
 * sheetsMember. Calls to the wrapped object go through SingletonHolder0559, SelfHolder202 or
 * InstanceHolder0445, with member names read from StringResource and argument counts and slots
 * read from ResourceData. Where a flag array is passed in, it is read after the call, and a
 * by-reference argument the call changed is copied back into the local it came from. GetOrAddChild
 * and WrapObject first drop children that report IsNull, then reuse a listed child whose name
 * matches, or else create and list a new one. Release tears down the children before the wrapped
 * object and then asks the parent session to remove dead items.
 */
namespace alleBex
{
    internal sealed partial class LateBoundItem
    {
        /// <summary>
        /// Owning session, exposed through Parent; Release calls its RemoveDeadItems after
        /// comObject has been cleared.
        /// </summary>
        private readonly LateBoundSession parent;

        /// <summary>
        /// Target after passing through GildedIsle. IsNull is true once this equals
        /// ObjectValueSlot.CachedObjectValue, which Release assigns.
        /// </summary>
        private object comObject;
        /// <summary>
        /// Cache of child wrappers. Lookups match entries by comparing names, not references, and
        /// ReleaseChildren empties the list.
        /// </summary>
        private System.Collections.Generic.List<LateBoundObject> children;

        private string name;

        /// <summary>
        /// Starts as ObjectValueSlot.CachedObjectValue. The constructor replaces it only when the
        /// itemName test passes, and the first GetOrAddChild that finds it non-null uses it and
        /// then resets it.
        /// </summary>
        private object placeholderSheet;

        internal LateBoundItem(ref LateBoundSession session, ref object target, string itemName = "")
        {
            this.placeholderSheet = ObjectValueSlot.CachedObjectValue;
            this.parent = session;
            this.comObject = GildedIsle.Invoke(target);
            this.children = new System.Collections.Generic.List<LateBoundObject>();
            this.name = itemName;
            // The placeholder setup runs only when Prism3 returns zero for itemName compared with
            // the empty string.
            if (Prism3.Invoke(itemName, "", ResourceData.ReadInt32(77000) != 0) == 0)
            {
                // The start index comes from the same two-step read that Count uses, but the first
                // step reads member 321407 instead of sheetsMember. The bound and step come from
                // ResourceData. Each pass fetches one entry by index and invokes member 5233 on
                // it, the same member GetOrAddChild later invokes on the placeholder.
                for (int index = SingletonHolder0163.Invoke(SingletonHolder0559.Invoke(SingletonHolder0559.Invoke(this.comObject, null, StringResource.ReadString(321407), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(77004)), null, null, BoolArrayHolder.Flags), null, StringResource.ReadString(320301), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(77008)), null, null, BoolArrayHolder.Flags)); index >= ResourceData.ReadInt32(77052); index = checked(index + ResourceData.ReadInt32(77048)))
                {
                    object workbookObject = this.comObject;
                    string sheetsMember = StringResource.ReadString(321342);
                    object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(77012));
                    args[ResourceData.ReadInt32(77016)] = index;
                    bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(77020));
                    copyBack[ResourceData.ReadInt32(77024)] = (ResourceData.ReadInt32(77028) != 0);
                    object sheet = SingletonHolder0559.Invoke(workbookObject, null, sheetsMember, args, null, null, copyBack);
                    // If the call wrote back the index argument, the loop continues from that
                    // converted value rather than from its own counter.
                    if (copyBack[ResourceData.ReadInt32(77032)])
                    {
                        index = (int)ValueConverter.Invoke(GildedIsle.Invoke(args[ResourceData.ReadInt32(77036)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
                    }
                    SelfHolder202.Invoke(sheet, null, StringResource.ReadString(5233), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(77040)), null, null, null, ResourceData.ReadInt32(77044) != 0);
                }
                // After the loop, the entry at a fixed ResourceData index is fetched and kept as
                // the placeholder, passed through GildedIsle as comObject was.
                object[] sheetArgs = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(77056));
                sheetArgs[ResourceData.ReadInt32(77060)] = ResourceData.ReadInt32(77064);
                this.placeholderSheet = GildedIsle.Invoke(SingletonHolder0559.Invoke(this.comObject, null, StringResource.ReadString(321342), sheetArgs, null, null, BoolArrayHolder.Flags));
            }
        }

        public LateBoundSession Parent
        {
            get
            {
                return this.parent;
            }
        }

        public object ComObject
        {
            get
            {
                return this.comObject;
            }
        }

        public bool IsNull
        {
            get
            {
                // Compares against the same value that the constructor and GildedIsle-free reset
                // paths assign, so a released item reports true here.
                return this.comObject == ObjectValueSlot.CachedObjectValue;
            }
        }

        public string Text
        {
            get
            {
                // Reads member 97645 and converts it with SelfHolder352. MatchesPlaceholder and
                // TargetFilter.MatchesTarget compare child names against this same member.
                return SelfHolder352.Invoke(SingletonHolder0559.Invoke(this.comObject, null, StringResource.ReadString(97645), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76612)), null, null, BoolArrayHolder.Flags));
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public int Count
        {
            get
            {
                // Makes two fresh late-bound calls on each access and caches nothing: it gets the
                // sheetsMember collection, reads member 320301 on it, and converts the result with
                // SingletonHolder0163.
                return SingletonHolder0163.Invoke(SingletonHolder0559.Invoke(SingletonHolder0559.Invoke(this.comObject, null, StringResource.ReadString(321342), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76616)), null, null, BoolArrayHolder.Flags), null, StringResource.ReadString(320301), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76620)), null, null, BoolArrayHolder.Flags));
            }
        }

        /// <summary>
        /// Returns a child for childName, creating one if IsAvailable rejects the name. The
        /// placement arguments take precedence in order: before, then after, then atEnd, then a
        /// plain add with no arguments set.
        /// </summary>
        public LateBoundObject GetOrAddChild(string childName = "", LateBoundObject before = null, LateBoundObject after = null, bool atEnd = true)
        {
            this.PruneNullChildren();
            LateBoundObject child = ItemSourceHolder.Source;
            // An existing name goes through WrapObject. That path either finds a listed child by
            // name or lists a new wrapper created with an empty name, so childName is not stored
            // there.
            if (this.IsAvailable(childName))
            {
                child = this.WrapObject(childName);
            }
            else
            {
                object sheet;
                if (before != null)
                {
                    // Calls addMember on the sheetsMember collection, passing before.Target in one
                    // argument slot.
                    object sheets = SingletonHolder0559.Invoke(this.comObject, null, StringResource.ReadString(321342), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76624)), null, null, BoolArrayHolder.Flags);
                    string addMember = StringResource.ReadString(320340);
                    object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76628));
                    args[ResourceData.ReadInt32(76632)] = before.Target;
                    sheet = GildedIsle.Invoke(SingletonHolder0559.Invoke(sheets, null, addMember, args, null, null, BoolArrayHolder.Flags));
                }
                else if (after != null)
                {
                    object sheets = SingletonHolder0559.Invoke(this.comObject, null, StringResource.ReadString(321342), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76636)), null, null, BoolArrayHolder.Flags);
                    string addMember = StringResource.ReadString(320340);
                    object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76640));
                    // System.Reflection.Missing.Value leaves the earlier positional argument
                    // unspecified, so after.Target fills a later slot.
                    args[ResourceData.ReadInt32(76644)] = System.Reflection.Missing.Value;
                    args[ResourceData.ReadInt32(76648)] = after.Target;
                    sheet = GildedIsle.Invoke(SingletonHolder0559.Invoke(sheets, null, addMember, args, null, null, BoolArrayHolder.Flags));
                }
                else if (atEnd)
                {
                    object sheets = SingletonHolder0559.Invoke(this.comObject, null, StringResource.ReadString(321342), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76652)), null, null, BoolArrayHolder.Flags);
                    string addMember = StringResource.ReadString(320340);
                    object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76656));
                    args[ResourceData.ReadInt32(76660)] = System.Reflection.Missing.Value;
                    int lastSlot = ResourceData.ReadInt32(76664);
                    object workbookObject = this.comObject;
                    string sheetsMember = StringResource.ReadString(321342);
                    object[] lastArgs = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76668));
                    object lastIndex;
                    // Count is read live, so its value is captured in lastIndex. The write-back
                    // below then targets the same index that the lookup used.
                    lastArgs[ResourceData.ReadInt32(76672)] = lastIndex = this.Count;
                    args[lastSlot] = SingletonHolder0559.Invoke(workbookObject, null, sheetsMember, lastArgs, null, null, BoolArrayHolder.Flags);
                    bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(76676));
                    copyBack[ResourceData.ReadInt32(76680)] = (ResourceData.ReadInt32(76684) != 0);
                    object added = SingletonHolder0559.Invoke(sheets, null, addMember, args, null, null, copyBack);
                    // When the add call changed the argument holding that entry, the new value is
                    // written back through sheetsMember at lastIndex via InstanceHolder0445.
                    if (copyBack[ResourceData.ReadInt32(76688)])
                    {
                        object[] setArgs = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76692));
                        setArgs[ResourceData.ReadInt32(76696)] = lastIndex;
                        setArgs[ResourceData.ReadInt32(76700)] = args[ResourceData.ReadInt32(76704)];
                        InstanceHolder0445.Invoke(workbookObject, null, StringResource.ReadString(321342), setArgs, null, null, ResourceData.ReadInt32(76708) != 0, ResourceData.ReadInt32(76712) != 0);
                    }
                    sheet = GildedIsle.Invoke(added);
                }
                else
                {
                    // None of before, after or atEnd applied, so addMember is called with a
                    // ResourceData-sized argument array whose slots are left unset.
                    sheet = GildedIsle.Invoke(SingletonHolder0559.Invoke(SingletonHolder0559.Invoke(this.comObject, null, StringResource.ReadString(321342), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76716)), null, null, BoolArrayHolder.Flags), null, StringResource.ReadString(320340), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76720)), null, null, BoolArrayHolder.Flags));
                }
                LateBoundItem self = this;
                // Unlike the WrapObject path, a newly added entry is wrapped with childName and
                // appended to children.
                child = new LateBoundObject(ref self, ref sheet, childName);
                StaticHolder833.Call(this.children, child);
            }
            // If no listed child matches the placeholder by name, member 5233 is invoked on the
            // placeholder. Either way the field is then set back to the constructor's starting
            // value.
            if (this.placeholderSheet != null)
            {
                if (EagerKettleHolder.Call(this.children, new System.Predicate<LateBoundObject>(this.MatchesPlaceholder)) == null)
                {
                    SelfHolder202.Invoke(this.placeholderSheet, null, StringResource.ReadString(5233), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76724)), null, null, null, ResourceData.ReadInt32(76728) != 0);
                }
                this.placeholderSheet = ObjectValueSlot.CachedObjectValue;
            }
            return child;
        }

        /// <summary>
        /// Fetches the child's entry by child.Name and invokes moveMember relative to before or
        /// after. before wins and returns early, and with neither given no call is made. A name
        /// written back by the lookup replaces child.Name.
        /// </summary>
        public void WriteChildText(LateBoundObject child, LateBoundObject before = null, LateBoundObject after = null)
        {
            if (before != null)
            {
                object workbookObject = this.comObject;
                string sheetsMember = StringResource.ReadString(321342);
                object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76732));
                args[ResourceData.ReadInt32(76736)] = child.Name;
                bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(76740));
                copyBack[ResourceData.ReadInt32(76744)] = (ResourceData.ReadInt32(76748) != 0);
                object sheet = SingletonHolder0559.Invoke(workbookObject, null, sheetsMember, args, null, null, copyBack);
                if (copyBack[ResourceData.ReadInt32(76752)])
                {
                    child.Name = StringCaster.Cast(ValueConverter.Invoke(GildedIsle.Invoke(args[ResourceData.ReadInt32(76756)]), TypeResolver.Invoke(StringTypeHandle.GetTypeHandle())));
                }
                string moveMember = StringResource.ReadString(321355);
                object[] moveArgs = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76760));
                moveArgs[ResourceData.ReadInt32(76764)] = before.Target;
                SelfHolder202.Invoke(sheet, null, moveMember, moveArgs, null, null, null, ResourceData.ReadInt32(76768) != 0);
                return;
            }
            if (after != null)
            {
                object workbookObject = this.comObject;
                string sheetsMember = StringResource.ReadString(321342);
                object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76772));
                args[ResourceData.ReadInt32(76776)] = child.Name;
                bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(76780));
                copyBack[ResourceData.ReadInt32(76784)] = (ResourceData.ReadInt32(76788) != 0);
                object sheet = SingletonHolder0559.Invoke(workbookObject, null, sheetsMember, args, null, null, copyBack);
                if (copyBack[ResourceData.ReadInt32(76792)])
                {
                    child.Name = StringCaster.Cast(ValueConverter.Invoke(GildedIsle.Invoke(args[ResourceData.ReadInt32(76796)]), TypeResolver.Invoke(StringTypeHandle.GetTypeHandle())));
                }
                string moveMember = StringResource.ReadString(321355);
                object[] moveArgs = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76800));
                // Missing.Value skips the first positional argument so that after.Target lands in
                // the next slot.
                moveArgs[ResourceData.ReadInt32(76804)] = System.Reflection.Missing.Value;
                moveArgs[ResourceData.ReadInt32(76808)] = after.Target;
                SelfHolder202.Invoke(sheet, null, moveMember, moveArgs, null, null, null, ResourceData.ReadInt32(76812) != 0);
            }
        }

        /// <summary>
        /// Looks up an entry by key and returns the listed child whose name matches that entry's
        /// member 97645, creating, listing and returning a wrapper with an empty name if none
        /// matches.
        /// </summary>
        public LateBoundObject WrapObject(object key)
        {
            LateBoundItem.TargetFilter filter = new LateBoundItem.TargetFilter();
            this.PruneNullChildren();
            object workbookObject = this.comObject;
            string sheetsMember = StringResource.ReadString(321342);
            object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76816));
            args[ResourceData.ReadInt32(76820)] = key;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(76824));
            copyBack[ResourceData.ReadInt32(76828)] = (ResourceData.ReadInt32(76832) != 0);
            object item = SingletonHolder0559.Invoke(workbookObject, null, sheetsMember, args, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(76836)])
            {
                key = GildedIsle.Invoke(args[ResourceData.ReadInt32(76840)]);
            }
            // The looked-up entry is stored on the filter so that the predicate passed to
            // EagerKettleHolder can compare each child against it.
            filter.target = GildedIsle.Invoke(item);
            // Because matching is by name, a child wrapped earlier through GetOrAddChild is
            // returned instead of a duplicate wrapper for the same entry.
            LateBoundObject existing = EagerKettleHolder.Call(this.children, new System.Predicate<LateBoundObject>(filter.MatchesTarget));
            LateBoundObject result;
            if (existing == null)
            {
                LateBoundItem self = this;
                LateBoundObject created = new LateBoundObject(ref self, ref filter.target, "");
                StaticHolder833.Call(this.children, created);
                result = created;
            }
            else
            {
                result = existing;
            }
            return result;
        }

        /// <summary>
        /// Probes whether key resolves through sheetsMember. The try path and the catch path return
        /// separately stored ResourceData flags, and GetOrAddChild sends a true result to
        /// WrapObject.
        /// </summary>
        public bool IsAvailable(object key)
        {
            try
            {
                object workbookObject = this.comObject;
                string sheetsMember = StringResource.ReadString(321342);
                object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76844));
                args[ResourceData.ReadInt32(76848)] = key;
                bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(76852));
                copyBack[ResourceData.ReadInt32(76856)] = (ResourceData.ReadInt32(76860) != 0);
                object item = SingletonHolder0559.Invoke(workbookObject, null, sheetsMember, args, null, null, copyBack);
                if (copyBack[ResourceData.ReadInt32(76864)])
                {
                    key = GildedIsle.Invoke(args[ResourceData.ReadInt32(76868)]);
                }
                // The returned value is discarded. The try-path result depends only on the lookup
                // completing without throwing.
                GildedIsle.Invoke(item);
                return ResourceData.ReadInt32(76872) != 0;
            }
            catch (System.Exception ex)
            {
                // The exception is passed to Holder1106 and not rethrown; ServiceHolder29 runs
                // after the result is computed and before returning.
                Holder1106.Invoke(ex);
                bool result = ResourceData.ReadInt32(76876) != 0;
                ServiceHolder29.Invoke();
                return result;
            }
        }

        /// <summary>
        /// Children are released before member 5037 is invoked on the wrapped object. comObject is
        /// cleared before the parent runs RemoveDeadItems, so IsNull is already true at that point.
        /// </summary>
        public void Release()
        {
            this.ReleaseChildren();
            SelfHolder202.Invoke(this.comObject, null, StringResource.ReadString(5037), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76964)), null, null, null, ResourceData.ReadInt32(76968) != 0);
            this.comObject = ObjectValueSlot.CachedObjectValue;
            this.Parent.RemoveDeadItems();
        }

        public void Activate()
        {
            // Invokes member 321142 on the wrapped object and returns nothing.
            SelfHolder202.Invoke(this.comObject, null, StringResource.ReadString(321142), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76972)), null, null, null, ResourceData.ReadInt32(76976) != 0);
        }

        /// <summary>
        /// Removes by index children whose IsNull is true. GetOrAddChild and WrapObject call it
        /// first so that their name lookups skip such children.
        /// </summary>
        internal void PruneNullChildren()
        {
            for (int index = checked(SentinelHolder1032.Call(this.children) - ResourceData.ReadInt32(76980)); index >= ResourceData.ReadInt32(76988); index = checked(index + ResourceData.ReadInt32(76984)))
            {
                if (InstanceHolder99.Call(this.children, index).IsNull)
                {
                    SelfHolder123.Call(this.children, index);
                }
            }
        }

        private void ReleaseChildren()
        {
            // The enumerator is given a default value before the try block, so the finally block
            // can dispose it even if Holder1079 throws.
            System.Collections.Generic.List<LateBoundObject>.Enumerator enumerator = default(System.Collections.Generic.List<LateBoundObject>.Enumerator);
            try
            {
                enumerator = Holder1079.Call(this.children);
                while (InstanceHolder0993.Invoke(ref enumerator))
                {
                    // SingletonHolder482 acts on each child reached through the enumerator.
                    SingletonHolder482.Invoke(ref enumerator);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            // The list is emptied only after every child has been visited.
            OmegaVault.Call(this.children);
        }

        /// <summary>
        /// Predicate used by GetOrAddChild. It compares a child's name with member 97645 of the
        /// placeholder, with the comparison flag taken from ResourceData.
        /// </summary>
        private bool MatchesPlaceholder(LateBoundObject sheet)
        {
            return InstanceHolder91.Invoke(sheet.Name, SingletonHolder0559.Invoke(this.placeholderSheet, null, StringResource.ReadString(97645), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76992)), null, null, BoolArrayHolder.Flags), ResourceData.ReadInt32(76996) != 0);
        }

        /// <summary>
        /// Carries the looked-up target for WrapObject, so that MatchesTarget can serve as a
        /// Predicate without capturing locals.
        /// </summary>
        internal sealed class TargetFilter
        {
            public object target;

            public TargetFilter()
            {
            }

            /// <summary>
            /// Same comparison as MatchesPlaceholder, applied to target instead of the placeholder.
            /// </summary>
            internal bool MatchesTarget(LateBoundObject sheet)
            {
                return InstanceHolder91.Invoke(sheet.Name, SingletonHolder0559.Invoke(this.target, null, StringResource.ReadString(97645), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(115248)), null, null, BoolArrayHolder.Flags), ResourceData.ReadInt32(115252) != 0);
            }
        }
    }
}
