/*
 * Wraps one object, held in target, and reaches its members only by name, as named by
 * StringResource strings, and only at runtime. Each method builds an object array of arguments
 * whose sizes and slots come from ResourceData. It then hands that array to SingletonHolder0559 to
 * read a value, to InstanceHolder0445 to assign one, or to SelfHolder202 to call a member whose
 * result is dropped. Objects that come back for a location are wrapped in GridCell, and GetCurrent
 * supplies the default location whenever a scope or range is omitted. Call records its scope in
 * lastCell, which Next and Combine then reuse, so a search through Call should come before those
 * two. Release calls a member on target, swaps target for ObjectValueSlot.CachedObjectValue and
 * releases owner, after which IsNull reports true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
namespace alleBex
{
    /// <summary>
    /// Most accessors here share one two-step pattern. First a member of target named by a resource
    /// string is read with one or two key arguments to get an intermediate object. Then a second
    /// named member is read from or written to that object.
    /// </summary>
    internal sealed class LateBoundObject
    {
        /// <summary>
        /// Parent item that Release also releases after the wrapped object has been let go.
        /// </summary>
        private LateBoundItem owner;
        /// <summary>
        /// The wrapped object every by-name call goes to. It is set once in the constructor after
        /// passing through GildedIsle, and is replaced by ObjectValueSlot.CachedObjectValue in
        /// Release.
        /// </summary>
        private object target;
        /// <summary>
        /// Scope of the most recent Call. Next and Combine send their requests to it, and fall back
        /// to GetCurrent while it is still null.
        /// </summary>
        private GridCell lastCell;
        /// <summary>
        /// owner and target are taken by ref but never assigned here, so the caller's variables
        /// keep their values.
        /// </summary>
        internal LateBoundObject(ref LateBoundItem owner, ref object target, string name = "")
        {
            this.owner = owner;
            this.target = GildedIsle.Invoke(target);
            // The Name setter runs, and so writes to target during construction, only when Prism3,
            // comparing name with an empty string under a flag read from ResourceData, returns
            // nonzero.
            if (Prism3.Invoke(name, "", ResourceData.ReadInt32(76300) != 0) != 0)
            {
                Name = name;
            }
        }
        public LateBoundItem Owner
        {
            get
            {
                return owner;
            }
        }
        public object Target
        {
            get
            {
                return target;
            }
        }
        /// <summary>
        /// Reference comparison with the same cached object that Release stores into target, so
        /// this stays false until Release has run.
        /// </summary>
        public bool IsNull
        {
            get
            {
                return target == ObjectValueSlot.CachedObjectValue;
            }
        }
        public string Name
        {
            get
            {
                // Reads the member named by resource 97645 from target and turns the result into a
                // string through SelfHolder352.
                return SelfHolder352.Invoke(SingletonHolder0559.Invoke(target, null, StringResource.ReadString(97645), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74656)), null, null, BoolArrayHolder.Flags));
            }
            set
            {
                string memberName = StringResource.ReadString(97645);
                object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74660));
                // The value written is not necessarily the whole string. StringSlicer cuts it
                // using a start read from ResourceData and a length that SelfInstanceHolder602
                // derives from Slot023 of the value, so a long name may be stored shortened.
                arguments[ResourceData.ReadInt32(74664)] = StringSlicer.Call(value, ResourceData.ReadInt32(74668), SelfInstanceHolder602.Invoke(Slot023.Call(value), ResourceData.ReadInt32(74672)));
                SingletonHolder011.Invoke(target, null, memberName, arguments, null, TypeArrayHolder.Types);
            }
        }
        /// <summary>
        /// Looks up an item on target through member 320674, keyed by key, then reads member 320689
        /// of that item and converts the result to float with SingleConverter. SetSingleItem is the
        /// matching write over the same two members.
        /// </summary>
        public float CallSingle(object key)
        {
            string memberName = StringResource.ReadString(320674);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74676));
            // The copy-back array beside the arguments marks which slots the helper may write
            // back. Any write-back lands only in the local parameter, because key is not passed by
            // ref.
            arguments[ResourceData.ReadInt32(74680)] = key;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(74684));
            copyBack[ResourceData.ReadInt32(74688)] = ResourceData.ReadInt32(74692) != 0;
            object item = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(74696)])
            {
                key = GildedIsle.Invoke(arguments[ResourceData.ReadInt32(74700)]);
            }
            // The second read goes to the item fetched above and not to target, so a failed or
            // empty lookup surfaces here.
            return SingleConverter.Invoke(SingletonHolder0559.Invoke(item, null, StringResource.ReadString(320689), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74704)), null, null, BoolArrayHolder.Flags));
        }
        /// <summary>
        /// Same item lookup as CallSingle. Then value is assigned to member 320689 of the item
        /// through InstanceHolder0445, with two behaviour flags read from ResourceData.
        /// </summary>
        public void SetSingleItem(object key, float value)
        {
            string memberName = StringResource.ReadString(320674);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74708));
            arguments[ResourceData.ReadInt32(74712)] = key;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(74716));
            copyBack[ResourceData.ReadInt32(74720)] = ResourceData.ReadInt32(74724) != 0;
            object item = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(74728)])
            {
                key = GildedIsle.Invoke(arguments[ResourceData.ReadInt32(74732)]);
            }
            string propertyName = StringResource.ReadString(320689);
            object[] values = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74736));
            values[ResourceData.ReadInt32(74740)] = value;
            // Only the item is touched. target itself receives no assignment.
            InstanceHolder0445.Invoke(item, null, propertyName, values, null, null, ResourceData.ReadInt32(74744) != 0, ResourceData.ReadInt32(74748) != 0);
        }
        /// <summary>
        /// Pair with SetSingle: an item comes from member 320712 by integer index, and its member
        /// 320721 is read as float.
        /// </summary>
        public float GetSingle(int index)
        {
            string memberName = StringResource.ReadString(320712);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74752));
            arguments[ResourceData.ReadInt32(74756)] = index;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(74760));
            copyBack[ResourceData.ReadInt32(74764)] = ResourceData.ReadInt32(74768) != 0;
            object item = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(74772)])
            {
                // A written-back index comes back as object, so it is turned into int through
                // TypeChanger with the int type handle before the cast.
                index = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(74776)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            return SingleConverter.Invoke(SingletonHolder0559.Invoke(item, null, StringResource.ReadString(320721), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74780)), null, null, BoolArrayHolder.Flags));
        }
        /// <summary>
        /// Write counterpart of GetSingle: same member 320712 for the item, then value assigned to
        /// its member 320721.
        /// </summary>
        public void SetSingle(int index, float value)
        {
            string memberName = StringResource.ReadString(320712);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74784));
            arguments[ResourceData.ReadInt32(74788)] = index;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(74792));
            copyBack[ResourceData.ReadInt32(74796)] = ResourceData.ReadInt32(74800) != 0;
            object item = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(74804)])
            {
                index = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(74808)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            string propertyName = StringResource.ReadString(320721);
            object[] values = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74812));
            values[ResourceData.ReadInt32(74816)] = value;
            InstanceHolder0445.Invoke(item, null, propertyName, values, null, null, ResourceData.ReadInt32(74820) != 0, ResourceData.ReadInt32(74824) != 0);
        }
        /// <summary>
        /// Reaches a single cell through member 320740 using row and column as two key arguments,
        /// then reads that cell's member 320257 as a string. GetValue, SetValue and CountItems use
        /// the same member 320740 to reach a cell.
        /// </summary>
        public string GetText(int row, object column)
        {
            string memberName = StringResource.ReadString(320740);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74828));
            arguments[ResourceData.ReadInt32(74832)] = row;
            arguments[ResourceData.ReadInt32(74836)] = column;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(74840));
            copyBack[ResourceData.ReadInt32(74844)] = ResourceData.ReadInt32(74848) != 0;
            copyBack[ResourceData.ReadInt32(74852)] = ResourceData.ReadInt32(74856) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(74860)])
            {
                row = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(74864)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            if (copyBack[ResourceData.ReadInt32(74868)])
            {
                column = GildedIsle.Invoke(arguments[ResourceData.ReadInt32(74872)]);
            }
            // SelfHolder352 turns whatever member 320257 returns into the string result.
            return SelfHolder352.Invoke(SingletonHolder0559.Invoke(cell, null, StringResource.ReadString(320257), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74876)), null, null, BoolArrayHolder.Flags));
        }
        /// <summary>
        /// Same cell lookup as GetText(int, object); text is then assigned to member 320257 of that
        /// cell.
        /// </summary>
        public void SetText(int row, object column, string text)
        {
            string memberName = StringResource.ReadString(320740);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74880));
            arguments[ResourceData.ReadInt32(74884)] = row;
            arguments[ResourceData.ReadInt32(74888)] = column;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(74892));
            copyBack[ResourceData.ReadInt32(74896)] = ResourceData.ReadInt32(74900) != 0;
            copyBack[ResourceData.ReadInt32(74904)] = ResourceData.ReadInt32(74908) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(74912)])
            {
                row = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(74916)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            if (copyBack[ResourceData.ReadInt32(74920)])
            {
                column = GildedIsle.Invoke(arguments[ResourceData.ReadInt32(74924)]);
            }
            string propertyName = StringResource.ReadString(320257);
            object[] values = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74928));
            values[ResourceData.ReadInt32(74932)] = text;
            InstanceHolder0445.Invoke(cell, null, propertyName, values, null, null, ResourceData.ReadInt32(74936) != 0, ResourceData.ReadInt32(74940) != 0);
        }
        /// <summary>
        /// Address form of GetText. Member 320751 takes a single address argument in place of a row
        /// and column, and the same member 320257 is read from the cell it returns.
        /// </summary>
        public string GetText(string address)
        {
            string memberName = StringResource.ReadString(320751);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74944));
            arguments[ResourceData.ReadInt32(74948)] = address;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(74952));
            copyBack[ResourceData.ReadInt32(74956)] = ResourceData.ReadInt32(74960) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(74964)])
            {
                address = StringCaster.Cast(TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(74968)]), TypeResolver.Invoke(StringTypeHandle.GetTypeHandle())));
            }
            return SelfHolder352.Invoke(SingletonHolder0559.Invoke(cell, null, StringResource.ReadString(320257), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74972)), null, null, BoolArrayHolder.Flags));
        }
        /// <summary>
        /// Address form of SetText: cell from member 320751, then text written to member 320257.
        /// </summary>
        public void SetText(string address, string text)
        {
            string memberName = StringResource.ReadString(320751);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(74976));
            arguments[ResourceData.ReadInt32(74980)] = address;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(74984));
            copyBack[ResourceData.ReadInt32(74988)] = ResourceData.ReadInt32(74992) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(74996)])
            {
                address = StringCaster.Cast(TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75000)]), TypeResolver.Invoke(StringTypeHandle.GetTypeHandle())));
            }
            string propertyName = StringResource.ReadString(320257);
            object[] values = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75004));
            values[ResourceData.ReadInt32(75008)] = text;
            InstanceHolder0445.Invoke(cell, null, propertyName, values, null, null, ResourceData.ReadInt32(75012) != 0, ResourceData.ReadInt32(75016) != 0);
        }
        /// <summary>
        /// Returns member 4469 of the cell at row and column without converting it. The generic
        /// overload below converts it.
        /// </summary>
        public object GetValue(int row, object column)
        {
            string memberName = StringResource.ReadString(320740);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75020));
            arguments[ResourceData.ReadInt32(75024)] = row;
            arguments[ResourceData.ReadInt32(75028)] = column;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75032));
            copyBack[ResourceData.ReadInt32(75036)] = ResourceData.ReadInt32(75040) != 0;
            copyBack[ResourceData.ReadInt32(75044)] = ResourceData.ReadInt32(75048) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75052)])
            {
                row = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75056)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            if (copyBack[ResourceData.ReadInt32(75060)])
            {
                column = GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75064)]);
            }
            // The raw object is returned as is and may be null; the generic overloads depend on
            // that to choose their null branch.
            return SingletonHolder0559.Invoke(cell, null, StringResource.ReadString(4469), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75068)), null, null, BoolArrayHolder.Flags);
        }
        /// <summary>
        /// Typed read: fetches the raw value with the object-returning overload and hands it to the
        /// private GetValue&lt;ElementType2&gt;(object) for conversion.
        /// </summary>
        public ElementType2 GetValue<ElementType2>(int row, object column)
        {
            // column passes through GildedIsle before the lookup, and the raw result passes
            // through it again before conversion.
            return this.GetValue<ElementType2>(GildedIsle.Invoke(GetValue(row, GildedIsle.Invoke(column))));
        }
        /// <summary>
        /// Writes value into member 4469 of the cell reached by row and column through member
        /// 320740, which is the same member pair GetValue(int, object) reads.
        /// </summary>
        public void SetValue(int row, object column, object value)
        {
            string memberName = StringResource.ReadString(320740);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75072));
            arguments[ResourceData.ReadInt32(75076)] = row;
            arguments[ResourceData.ReadInt32(75080)] = column;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75084));
            copyBack[ResourceData.ReadInt32(75088)] = ResourceData.ReadInt32(75092) != 0;
            copyBack[ResourceData.ReadInt32(75096)] = ResourceData.ReadInt32(75100) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75104)])
            {
                row = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75108)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            if (copyBack[ResourceData.ReadInt32(75112)])
            {
                column = GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75116)]);
            }
            string propertyName = StringResource.ReadString(4469);
            object[] values = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75120));
            values[ResourceData.ReadInt32(75124)] = value;
            InstanceHolder0445.Invoke(cell, null, propertyName, values, null, null, ResourceData.ReadInt32(75128) != 0, ResourceData.ReadInt32(75132) != 0);
        }
        /// <summary>
        /// Address form of GetValue: cell from member 320751, then member 4469 is read raw.
        /// </summary>
        public object GetValue(string address)
        {
            string memberName = StringResource.ReadString(320751);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75136));
            arguments[ResourceData.ReadInt32(75140)] = address;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75144));
            copyBack[ResourceData.ReadInt32(75148)] = ResourceData.ReadInt32(75152) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75156)])
            {
                address = StringCaster.Cast(TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75160)]), TypeResolver.Invoke(StringTypeHandle.GetTypeHandle())));
            }
            return SingletonHolder0559.Invoke(cell, null, StringResource.ReadString(4469), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75164)), null, null, BoolArrayHolder.Flags);
        }
        /// <summary>
        /// Typed address read. The raw value goes through the same private conversion, so its null
        /// and failure rules apply here too.
        /// </summary>
        public ElementType2 GetValue<ElementType2>(string address)
        {
            return this.GetValue<ElementType2>(GildedIsle.Invoke(GetValue(address)));
        }
        /// <summary>
        /// Address form of SetValue: value is assigned to member 4469 of the cell from member
        /// 320751.
        /// </summary>
        public void SetValue(string address, object value)
        {
            string memberName = StringResource.ReadString(320751);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75168));
            arguments[ResourceData.ReadInt32(75172)] = address;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75176));
            copyBack[ResourceData.ReadInt32(75180)] = ResourceData.ReadInt32(75184) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75188)])
            {
                address = StringCaster.Cast(TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75192)]), TypeResolver.Invoke(StringTypeHandle.GetTypeHandle())));
            }
            string propertyName = StringResource.ReadString(4469);
            object[] values = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75196));
            values[ResourceData.ReadInt32(75200)] = value;
            InstanceHolder0445.Invoke(cell, null, propertyName, values, null, null, ResourceData.ReadInt32(75204) != 0, ResourceData.ReadInt32(75208) != 0);
        }
        /// <summary>
        /// Converts a raw value to ElementType2 and never lets a conversion failure escape. A null
        /// value gives an empty string converted to ElementType2 when ElementType2 is string, and
        /// default(ElementType2) for any other type. A value that fails to convert also gives
        /// default(ElementType2), for example 0 for int or false for bool.
        /// </summary>
        private ElementType2 GetValue<ElementType2>(object value)
        {
            ElementType2 result, converted = default(ElementType2);
            if (value == null)
            {
                // The type check compares resolved type handles, so only string itself takes this
                // path. A type merely assignable to string does not.
                if (TypeResolver.Invoke(typeof(ElementType2).TypeHandle) == TypeResolver.Invoke(StringTypeHandle.GetTypeHandle()))
                {
                    result = Conversions.ToGenericParameter<ElementType2>(StaticHolder123.Invoke(string.Empty, TypeResolver.Invoke(typeof(ElementType2).TypeHandle)));
                }
                else
                    result = converted;
            }
            else
            {
                // For string targets the raw value is first replaced by what LookUpValueReader
                // gives, so the conversion below starts from that and not from the original
                // object.
                if (TypeResolver.Invoke(typeof(ElementType2).TypeHandle) == TypeResolver.Invoke(StringTypeHandle.GetTypeHandle()))
                {
                    value = LookUpValueReader.Call(value);
                }
                else if (TypeResolver.Invoke(typeof(ElementType2).TypeHandle) == TypeResolver.Invoke(BoolTypeHandle.GetTypeHandle()))
                {
                    // For bool the result starts as HolderRomeoTwo of the raw value.
                    // SelfInstanceHolder922 receives the text form and parsed by ref, so it may
                    // overwrite that starting value, and whatever parsed holds afterwards becomes
                    // the value to convert.
                    string text = LookUpValueReader.Call(value);
                    bool parsed = HolderRomeoTwo.Invoke(value);
                    SelfInstanceHolder922.Invoke(text, ref parsed);
                    value = parsed;
                }
                // A failed conversion leaves converted at default(ElementType2), and that default
                // is what is returned.
                try
                {
                    converted = Conversions.ToGenericParameter<ElementType2>(StaticHolder123.Invoke(GildedIsle.Invoke(value), TypeResolver.Invoke(typeof(ElementType2).TypeHandle)));
                }
                catch (Exception ex)
                {
                    // Holder1106 receives the caught exception and ServiceHolder29 runs next,
                    // before control falls through to return the default.
                    Holder1106.Invoke(ex);
                    ServiceHolder29.Invoke();
                }
                result = converted;
            }
            return result;
        }
        /// <summary>
        /// Reads member 320740 with no arguments and wraps the result. This is the default scope
        /// for Call, Next, Combine and Walk, and the default range for Populate.
        /// </summary>
        public GridCell GetCurrent()
        {
            object current = GildedIsle.Invoke(SingletonHolder0559.Invoke(target, null, StringResource.ReadString(320740), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75212)), null, null, BoolArrayHolder.Flags));
            return new GridCell(GildedIsle.Invoke(current));
        }
        /// <summary>
        /// Returns an integer position found on the given row. It starts from the cell at row and
        /// at the position given by member 320301 of the collection from member 320674. It moves
        /// from that cell through member 320762 with a fixed argument, then reads member 320237 of
        /// the cell it lands on. GetColumnNames uses the result as the last column to scan.
        /// </summary>
        public int CountItems(int row)
        {
            string memberName = StringResource.ReadString(320740);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75216));
            arguments[ResourceData.ReadInt32(75220)] = row;
            object columns;
            // columns is kept so that a written-back second argument can be assigned to its member
            // 320301 further down.
            arguments[ResourceData.ReadInt32(75224)] = SingletonHolder0559.Invoke(columns = SingletonHolder0559.Invoke(target, null, StringResource.ReadString(320674), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75228)), null, null, BoolArrayHolder.Flags), null, StringResource.ReadString(320301), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75232)), null, null, BoolArrayHolder.Flags);
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75236));
            copyBack[ResourceData.ReadInt32(75240)] = ResourceData.ReadInt32(75244) != 0;
            copyBack[ResourceData.ReadInt32(75248)] = ResourceData.ReadInt32(75252) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75256)])
            {
                row = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75260)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            // When the helper reports the second slot as written back, that value is assigned to
            // member 320301 of columns through InstanceHolder0445. No local receives it.
            if (copyBack[ResourceData.ReadInt32(75264)])
            {
                string countName = StringResource.ReadString(320301);
                object[] countArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75268));
                countArguments[ResourceData.ReadInt32(75272)] = arguments[ResourceData.ReadInt32(75276)];
                InstanceHolder0445.Invoke(columns, null, countName, countArguments, null, null, ResourceData.ReadInt32(75280) != 0, ResourceData.ReadInt32(75284) != 0);
            }
            string endName = StringResource.ReadString(320762);
            object[] endArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75288));
            endArguments[ResourceData.ReadInt32(75292)] = ResourceData.ReadInt32(75296);
            // SingletonHolder0163 turns member 320237 of the cell reached through member 320762
            // into the int result.
            return SingletonHolder0163.Invoke(SingletonHolder0559.Invoke(SingletonHolder0559.Invoke(cell, null, endName, endArguments, null, null, BoolArrayHolder.Flags), null, StringResource.ReadString(320237), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75300)), null, null, BoolArrayHolder.Flags));
        }
        /// <summary>
        /// Mirror of CountItems along the other axis. The first argument is member 320301 of the
        /// collection from member 320712, the second is column, and the result is member 320250 of
        /// the cell reached through member 320762.
        /// </summary>
        public int IndexOf(object column)
        {
            string memberName = StringResource.ReadString(320740);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75304));
            object rows;
            // rows is kept so that a written-back first argument can be assigned to its member
            // 320301 further down.
            arguments[ResourceData.ReadInt32(75308)] = SingletonHolder0559.Invoke(rows = SingletonHolder0559.Invoke(target, null, StringResource.ReadString(320712), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75312)), null, null, BoolArrayHolder.Flags), null, StringResource.ReadString(320301), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75316)), null, null, BoolArrayHolder.Flags);
            arguments[ResourceData.ReadInt32(75320)] = column;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75324));
            copyBack[ResourceData.ReadInt32(75328)] = ResourceData.ReadInt32(75332) != 0;
            copyBack[ResourceData.ReadInt32(75336)] = ResourceData.ReadInt32(75340) != 0;
            object cell = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75344)])
            {
                string countName = StringResource.ReadString(320301);
                object[] countArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75348));
                countArguments[ResourceData.ReadInt32(75352)] = arguments[ResourceData.ReadInt32(75356)];
                InstanceHolder0445.Invoke(rows, null, countName, countArguments, null, null, ResourceData.ReadInt32(75360) != 0, ResourceData.ReadInt32(75364) != 0);
            }
            if (copyBack[ResourceData.ReadInt32(75368)])
            {
                column = GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75372)]);
            }
            string endName = StringResource.ReadString(320762);
            object[] endArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75376));
            endArguments[ResourceData.ReadInt32(75380)] = ResourceData.ReadInt32(75384);
            // The same stepping member 320762 as CountItems, but the position is read from member
            // 320250 in place of member 320237.
            return SingletonHolder0163.Invoke(SingletonHolder0559.Invoke(SingletonHolder0559.Invoke(cell, null, endName, endArguments, null, null, BoolArrayHolder.Flags), null, StringResource.ReadString(320250), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75388)), null, null, BoolArrayHolder.Flags));
        }
        /// <summary>
        /// Resolves an address string through member 320751 and wraps the result as a GridCell.
        /// FindMany and any caller with a ready address end up here.
        /// </summary>
        public GridCell Find(string address)
        {
            string memberName = StringResource.ReadString(320751);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75392));
            arguments[ResourceData.ReadInt32(75396)] = address;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75400));
            copyBack[ResourceData.ReadInt32(75404)] = ResourceData.ReadInt32(75408) != 0;
            object result = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75412)])
            {
                address = StringCaster.Cast(TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75416)]), TypeResolver.Invoke(StringTypeHandle.GetTypeHandle())));
            }
            object range = GildedIsle.Invoke(result);
            return new GridCell(GildedIsle.Invoke(range));
        }
        /// <summary>
        /// Builds an address text from two row and column pairs and resolves it with Find. Each
        /// column may be a number or text: a numeric column such as 3 goes through
        /// CellAddressHelper.ColumnLetter, while a text column such as "B" is used as given.
        /// </summary>
        public GridCell FindMany(int firstRow, object firstColumn, int lastRow, object lastColumn)
        {
            List<string> addresses = StaticHolder694.Invoke();
            object[][] corners = JaggedObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75420));
            int firstIndex = ResourceData.ReadInt32(75424);
            object[] first = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75428));
            first[ResourceData.ReadInt32(75432)] = firstRow;
            first[ResourceData.ReadInt32(75436)] = firstColumn;
            corners[firstIndex] = first;
            int lastIndex = ResourceData.ReadInt32(75440);
            object[] last = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75444));
            last[ResourceData.ReadInt32(75448)] = lastRow;
            last[ResourceData.ReadInt32(75452)] = lastColumn;
            corners[lastIndex] = last;
            int index = ResourceData.ReadInt32(75456);
            // Runs from a start index read from ResourceData up to the length of corners, with
            // checked stepping so an overflowing index throws and does not wrap.
            for (; index < (int)ObjectJaggedArrayCounter.GetJaggedArrayLength(corners); index = checked(index + ResourceData.ReadInt32(75468)))
            {
                object[] corner = corners[index];
                string column = SelfHolder352.Invoke(corner[ResourceData.ReadInt32(75460)]);
                // NumericCheck decides the branch. Only numeric text is converted, through
                // SingletonHolder134 and then ColumnLetter.
                column = NumericCheck.Invoke(column) ? CellAddressHelper.ColumnLetter(SingletonHolder134.Invoke(column)) : column;
                KeenAnchor.Call(addresses, SelfHolder352.Invoke(InstanceHolder0217.Invoke(column, corner[ResourceData.ReadInt32(75464)])));
            }
            // The address parts are joined by Holder842 with the separator string from resource
            // 3637 before Find resolves them.
            return Find(Holder842.Invoke(StringResource.ReadString(3637), InstanceHolder672.Call(addresses)));
        }
        /// <summary>
        /// Gets the item from member 320674 for a column given as a number or as text and wraps it.
        /// Populate uses this to turn each sort key into an object target can take.
        /// </summary>
        public GridCell Wrap(object column)
        {
            // Non-numeric columns are converted to a number with CellAddressHelper.ColumnNumber,
            // so "B" and its number reach member 320674 as the same argument.
            if (!NumericCheck.Invoke(GildedIsle.Invoke(column)))
            {
                column = CellAddressHelper.ColumnNumber(SelfHolder352.Invoke(column));
            }
            string memberName = StringResource.ReadString(320674);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75472));
            arguments[ResourceData.ReadInt32(75476)] = column;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75480));
            copyBack[ResourceData.ReadInt32(75484)] = ResourceData.ReadInt32(75488) != 0;
            object result = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75492)])
            {
                column = GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75496)]);
            }
            object range = GildedIsle.Invoke(result);
            return new GridCell(GildedIsle.Invoke(range));
        }
        public GridCell GetItem(int index)
        {
            string memberName = StringResource.ReadString(320712);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75500));
            arguments[ResourceData.ReadInt32(75504)] = index;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75508));
            copyBack[ResourceData.ReadInt32(75512)] = ResourceData.ReadInt32(75516) != 0;
            object result = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75520)])
            {
                index = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75524)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            object range = GildedIsle.Invoke(result);
            return new GridCell(GildedIsle.Invoke(range));
        }
        /// <summary>
        /// Calls member 5233 on the item that member 320674 returns for column, discarding any
        /// result. Delete calls the same member 5233 on an item from member 320712, and Release
        /// calls it on target itself.
        /// </summary>
        public void Append(object column)
        {
            string memberName = StringResource.ReadString(320674);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75528));
            // Unlike Wrap, there is no numeric check here: column is always turned into text and
            // then passed through ColumnNumber.
            arguments[ResourceData.ReadInt32(75532)] = CellAddressHelper.ColumnNumber(SelfHolder352.Invoke(column));
            SelfHolder202.Invoke(SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, BoolArrayHolder.Flags), null, StringResource.ReadString(5233), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75536)), null, null, null, ResourceData.ReadInt32(75540) != 0);
        }
        /// <summary>
        /// Gets the item at index through member 320712 and calls member 5233 on it, the same
        /// member Append calls on an item from member 320674.
        /// </summary>
        public void Delete(int index)
        {
            string memberName = StringResource.ReadString(320712);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75544));
            arguments[ResourceData.ReadInt32(75548)] = index;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75552));
            copyBack[ResourceData.ReadInt32(75556)] = ResourceData.ReadInt32(75560) != 0;
            object item = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75564)])
            {
                index = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75568)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            SelfHolder202.Invoke(item, null, StringResource.ReadString(5233), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75572)), null, null, null, ResourceData.ReadInt32(75576) != 0);
        }
        /// <summary>
        /// Calls member 320769 on the item from member 320674 for column, after the same
        /// ColumnNumber conversion that Append does. Activate calls member 320769 on an item from
        /// member 320712.
        /// </summary>
        public void Prepend(object column)
        {
            string memberName = StringResource.ReadString(320674);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75580));
            arguments[ResourceData.ReadInt32(75584)] = CellAddressHelper.ColumnNumber(SelfHolder352.Invoke(column));
            SelfHolder202.Invoke(SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, BoolArrayHolder.Flags), null, StringResource.ReadString(320769), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75588)), null, null, null, ResourceData.ReadInt32(75592) != 0);
        }
        /// <summary>
        /// Gets the item at index through member 320712 and calls member 320769 on it, discarding
        /// any result.
        /// </summary>
        public void Activate(int index)
        {
            string memberName = StringResource.ReadString(320712);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75596));
            arguments[ResourceData.ReadInt32(75600)] = index;
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75604));
            copyBack[ResourceData.ReadInt32(75608)] = ResourceData.ReadInt32(75612) != 0;
            object item = SingletonHolder0559.Invoke(target, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75616)])
            {
                index = (int)TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75620)]), TypeResolver.Invoke(IntTypeAccess.IntTypeHandle()));
            }
            SelfHolder202.Invoke(item, null, StringResource.ReadString(320769), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75624)), null, null, null, ResourceData.ReadInt32(75628) != 0);
        }
        /// <summary>
        /// Searches for what by calling member 320782 on a scope, which is the given scope or else
        /// GetCurrent, and wraps whatever that returns. The three bool options are each turned into
        /// one of two argument values by InstanceHolder10617.
        /// </summary>
        public GridCell Call(object what, GridCell after = null, bool matchWhole = false, bool byRows = true, bool forward = true, GridCell scope = null)
        {
            GridCell range = scope;
            if (scope == null)
            {
                range = GetCurrent();
            }
            // lastCell is recorded before the search runs, so Next and Combine use this scope even
            // if the call below throws.
            lastCell = range;
            object instance = lastCell.Value;
            string memberName = StringResource.ReadString(320782);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75632));
            arguments[ResourceData.ReadInt32(75636)] = what;
            // Passing Type.Missing when after is null leaves that argument unsupplied, so target
            // uses its own default for it.
            arguments[ResourceData.ReadInt32(75640)] = after == null ? Type.Missing : after.Value;
            arguments[ResourceData.ReadInt32(75644)] = ResourceData.ReadInt32(75648);
            // Each flag picks between two values read from ResourceData; the meaning of those
            // values lies with target's member 320782.
            arguments[ResourceData.ReadInt32(75652)] = InstanceHolder10617.Invoke(matchWhole, ResourceData.ReadInt32(75656), ResourceData.ReadInt32(75660));
            arguments[ResourceData.ReadInt32(75664)] = InstanceHolder10617.Invoke(byRows, ResourceData.ReadInt32(75668), ResourceData.ReadInt32(75672));
            arguments[ResourceData.ReadInt32(75676)] = InstanceHolder10617.Invoke(forward, ResourceData.ReadInt32(75680), ResourceData.ReadInt32(75684));
            bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75688));
            copyBack[ResourceData.ReadInt32(75692)] = ResourceData.ReadInt32(75696) != 0;
            // The call goes to the scope object, lastCell.Value, and not to target.
            object found = SingletonHolder0559.Invoke(instance, null, memberName, arguments, null, null, copyBack);
            if (copyBack[ResourceData.ReadInt32(75700)])
            {
                what = GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75704)]);
            }
            object foundRange = GildedIsle.Invoke(found);
            return new GridCell(GildedIsle.Invoke(foundRange));
        }
        /// <summary>
        /// Continues a search by calling member 320791 on the last Call scope, or on GetCurrent if
        /// Call has not run, passing the previous hit. after must not be null, because its Value is
        /// read unchecked.
        /// </summary>
        public GridCell Next(GridCell after)
        {
            // Reading lastCell makes the result depend on the most recent Call on this instance,
            // so interleaved searches over different scopes share it.
            GridCell range = lastCell;
            if (range == null)
            {
                range = GetCurrent();
            }
            object instance = range.Value;
            string memberName = StringResource.ReadString(320791);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75708));
            // The previous hit is what 320791 continues from. Walk passes its current hit here on
            // each loop.
            arguments[ResourceData.ReadInt32(75712)] = after.Value;
            object next = GildedIsle.Invoke(SingletonHolder0559.Invoke(instance, null, memberName, arguments, null, null, BoolArrayHolder.Flags));
            return new GridCell(GildedIsle.Invoke(next));
        }
        /// <summary>
        /// Calls member 320808 on the last Call scope, or on GetCurrent, with other's value and
        /// wraps the returned object. other must not be null.
        /// </summary>
        public GridCell Combine(GridCell other)
        {
            object instance = (lastCell ?? GetCurrent()).Value;
            string memberName = StringResource.ReadString(320808);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75716));
            arguments[ResourceData.ReadInt32(75720)] = other.Value;
            object combined = GildedIsle.Invoke(SingletonHolder0559.Invoke(instance, null, memberName, arguments, null, null, BoolArrayHolder.Flags));
            return new GridCell(GildedIsle.Invoke(combined));
        }
        /// <summary>
        /// Collects search hits for what within scope by calling Call once and then Next
        /// repeatedly, each time from the previous hit. Because Call sets lastCell to scope, every
        /// Next in the loop runs in that same scope.
        /// </summary>
        public GridCell[] Walk(object what, bool matchWhole = false, GridCell scope = null)
        {
            LateBoundObject.TraversalState state = default(LateBoundObject.TraversalState);
            // Built from a default state, which is null, so the copy constructor leaves Items and
            // Current unset until the next lines fill them.
            state = new LateBoundObject.TraversalState(state);
            GridCell range = scope;
            if (scope == null)
            {
                range = GetCurrent();
            }
            scope = range;
            // Slot0742 supplies the list the hits are gathered in; the returned array is made from
            // it at the end.
            state.Items = Slot0742.Invoke();
            // The direction and order flags come from ResourceData, not from the caller; only
            // what, matchWhole and scope are passed through.
            state.Current = Call(GildedIsle.Invoke(what), null, matchWhole, ResourceData.ReadInt32(75724) != 0, ResourceData.ReadInt32(75728) != 0, scope);
            // The delegate is bound to this state object, so every check sees the Items and
            // Current assigned in the loop.
            Validator2<GridCell, bool> seen = new Validator2<GridCell, bool>(state.MatchesCurrent);
            // The loop stops on an empty hit or when the seen check returns true. MatchesCurrent
            // returns one ResourceData flag when Current matches a collected hit and another flag
            // otherwise.
            while (!state.Current.IsEmpty && !InstanceHolder1218.Call(seen, state.Current))
            {
                // A hit at the same cell as scope is inserted at a position read from ResourceData
                // and not appended, which puts it at a fixed place in the result list.
                if (state.Current.IsSameCell(scope))
                {
                    ListInserter.Call(state.Items, ResourceData.ReadInt32(75732), state.Current);
                }
                else
                {
                    InstanceHolder823.Call(state.Items, state.Current);
                }
                // Each step continues from the hit just handled.
                state.Current = Next(state.Current);
            }
            return ListToArray.Call(state.Items);
        }
        /// <summary>
        /// Configures and runs an operation on an object from member 320833 of Target. The order of
        /// steps matters. First its collection from member 320842 gets member 320863 called with no
        /// arguments. Next one entry is added per key, in the dictionary's enumeration order. Then
        /// the range, header, case, orientation and method settings are applied. Finally member
        /// 4928 is called, and it has to run last. An empty dictionary adds no entries, but every
        /// other step still runs.
        /// </summary>
        public void Populate(Dictionary<object, FileFormats.Toggle> sortKeys, bool hasHeader = true, GridCell range = null)
        {
            object sorter = SingletonHolder0559.Invoke(Target, null, StringResource.ReadString(320833), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75736)), null, null, BoolArrayHolder.Flags);
            object sortFields = SingletonHolder0559.Invoke(sorter, null, StringResource.ReadString(320842), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75740)), null, null, BoolArrayHolder.Flags);
            // Runs before any key is added, so entries from earlier calls are not reached by the
            // additions that follow.
            SelfHolder202.Invoke(sortFields, null, StringResource.ReadString(320863), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75744)), null, null, null, ResourceData.ReadInt32(75748) != 0);
            Dictionary<object, FileFormats.Toggle>.Enumerator enumerator = default(Dictionary<object, FileFormats.Toggle>.Enumerator);
            try
            {
                // Enumerator obtained through InstanceHolder10 and disposed in the finally block,
                // even when adding an entry throws.
                enumerator = InstanceHolder10.Call(sortKeys);
                while (Shoal.Invoke(ref enumerator))
                {
                    KeyValuePair<object, FileFormats.Toggle> entry = Profile2.Invoke(ref enumerator);
                    string addName = StringResource.ReadString(320340);
                    object[] fieldArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75752));
                    // The key part of each entry goes through Wrap, so a key may be a column
                    // number or column text. The value part, a FileFormats.Toggle, is the second
                    // argument.
                    fieldArguments[ResourceData.ReadInt32(75756)] = Wrap(GildedIsle.Invoke(StaticHolder045.Invoke(ref entry))).Value;
                    fieldArguments[ResourceData.ReadInt32(75760)] = Holder0310.Invoke(ref entry);
                    fieldArguments[ResourceData.ReadInt32(75764)] = ResourceData.ReadInt32(75768);
                    string[] fieldNames = StringArrayFactory.CreateArray(ResourceData.ReadInt32(75772));
                    fieldNames[ResourceData.ReadInt32(75776)] = StringResource.ReadString(4462);
                    fieldNames[ResourceData.ReadInt32(75780)] = StringResource.ReadString(320874);
                    fieldNames[ResourceData.ReadInt32(75784)] = StringResource.ReadString(320885);
                    SelfHolder202.Invoke(sortFields, null, addName, fieldArguments, fieldNames, null, null, ResourceData.ReadInt32(75788) != 0);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            // When range is null the current location from GetCurrent is used.
            string rangeName = StringResource.ReadString(320898);
            object[] rangeArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75792));
            rangeArguments[ResourceData.ReadInt32(75796)] = (range ?? GetCurrent()).Value;
            SelfHolder202.Invoke(sorter, null, rangeName, rangeArguments, null, null, null, ResourceData.ReadInt32(75800) != 0);
            // hasHeader is mapped by InstanceHolder10617 to one of two ResourceData values before
            // it is assigned.
            string headerName = StringResource.ReadString(320915);
            object[] headerArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75804));
            headerArguments[ResourceData.ReadInt32(75808)] = InstanceHolder10617.Invoke(hasHeader, ResourceData.ReadInt32(75812), ResourceData.ReadInt32(75816));
            InstanceHolder0445.Invoke(sorter, null, headerName, headerArguments, null, null, ResourceData.ReadInt32(75820) != 0, ResourceData.ReadInt32(75824) != 0);
            string caseName = StringResource.ReadString(320928);
            object[] caseArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75828));
            caseArguments[ResourceData.ReadInt32(75832)] = ResourceData.ReadInt32(75836) != 0;
            InstanceHolder0445.Invoke(sorter, null, caseName, caseArguments, null, null, ResourceData.ReadInt32(75840) != 0, ResourceData.ReadInt32(75844) != 0);
            string orientationName = StringResource.ReadString(320947);
            object[] orientationArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75848));
            orientationArguments[ResourceData.ReadInt32(75852)] = ResourceData.ReadInt32(75856);
            InstanceHolder0445.Invoke(sorter, null, orientationName, orientationArguments, null, null, ResourceData.ReadInt32(75860) != 0, ResourceData.ReadInt32(75864) != 0);
            string methodName = StringResource.ReadString(320970);
            object[] methodArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75868));
            methodArguments[ResourceData.ReadInt32(75872)] = ResourceData.ReadInt32(75876);
            InstanceHolder0445.Invoke(sorter, null, methodName, methodArguments, null, null, ResourceData.ReadInt32(75880) != 0, ResourceData.ReadInt32(75884) != 0);
            // Called only after every setting above is in place.
            SelfHolder202.Invoke(sorter, null, StringResource.ReadString(4928), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75888)), null, null, null, ResourceData.ReadInt32(75892) != 0);
        }
        /// <summary>
        /// Passes range's value to member 320991 of target and drops any result. range must not be
        /// null.
        /// </summary>
        public void Store(GridCell range)
        {
            string memberName = StringResource.ReadString(320991);
            object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75896));
            arguments[ResourceData.ReadInt32(75900)] = range.Value;
            SelfHolder202.Invoke(target, null, memberName, arguments, null, null, null, ResourceData.ReadInt32(75904) != 0);
        }
        /// <summary>
        /// Places the image file at path as a new object in the collection from member 321002 of
        /// target, sized and positioned by the options. It does nothing when the path check fails.
        /// The bitmap is loaded only to give the width and the SingletonHolder0119 value used when
        /// the object is added.
        /// </summary>
        public void SaveImage(string path, GridCell anchor, bool keepAspect = true, int width = 0, int height = 0, float widthScale = 0f, float heightScale = 0f)
        {
            // SelfInstanceHolder562 checks path against what SingletonHolder1344 gives from
            // ProjectServices.Computer; everything below runs only if that check passes.
            if (SelfInstanceHolder562.Call(SingletonHolder1344.Call(ProjectServices.Computer), path))
            {
                Bitmap image = BitmapLoader.Invoke(path);
                object shapes = SingletonHolder0559.Invoke(target, null, StringResource.ReadString(321002), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75908)), null, null, BoolArrayHolder.Flags);
                string addName = StringResource.ReadString(321015);
                object[] arguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75912));
                arguments[ResourceData.ReadInt32(75916)] = path;
                arguments[ResourceData.ReadInt32(75920)] = (FileFormats.ScanMode)ResourceData.ReadInt32(75924);
                arguments[ResourceData.ReadInt32(75928)] = (FileFormats.ScanMode)ResourceData.ReadInt32(75932);
                arguments[ResourceData.ReadInt32(75936)] = ResourceData.ReadInt32(75940);
                arguments[ResourceData.ReadInt32(75944)] = ResourceData.ReadInt32(75948);
                // Initial size arguments come from the loaded Bitmap: its width through
                // BitmapWidth and the value from SingletonHolder0119.
                arguments[ResourceData.ReadInt32(75952)] = BitmapWidth.Call(image);
                arguments[ResourceData.ReadInt32(75956)] = SingletonHolder0119.Call(image);
                bool[] copyBack = BoolArrayFactory.CreateBoolArray(ResourceData.ReadInt32(75960));
                copyBack[ResourceData.ReadInt32(75964)] = ResourceData.ReadInt32(75968) != 0;
                object picture = SingletonHolder0559.Invoke(shapes, null, addName, arguments, null, null, copyBack);
                if (copyBack[ResourceData.ReadInt32(75972)])
                {
                    path = StringCaster.Cast(TypeChanger.Invoke(GildedIsle.Invoke(arguments[ResourceData.ReadInt32(75976)]), TypeResolver.Invoke(StringTypeHandle.GetTypeHandle())));
                }
                // With keepAspect, member 321036 is set and only the first size option that is set
                // gets applied: width if nonzero, else height, else widthScale, else heightScale.
                // For example, width 200 with height 100 applies only the width.
                if (keepAspect)
                {
                    string lockName = StringResource.ReadString(321036);
                    object[] lockArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(75980));
                    lockArguments[ResourceData.ReadInt32(75984)] = (FileFormats.ScanMode)ResourceData.ReadInt32(75988);
                    InstanceHolder0445.Invoke(picture, null, lockName, lockArguments, null, null, ResourceData.ReadInt32(75992) != 0, ResourceData.ReadInt32(75996) != 0);
                    // width and height here are tested only against zero, so a negative value is
                    // still assigned.
                    if (width != 0)
                    {
                        string widthName = StringResource.ReadString(321067);
                        object[] widthArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76000));
                        widthArguments[ResourceData.ReadInt32(76004)] = width;
                        InstanceHolder0445.Invoke(picture, null, widthName, widthArguments, null, null, ResourceData.ReadInt32(76008) != 0, ResourceData.ReadInt32(76012) != 0);
                    }
                    else if (height != 0)
                    {
                        string heightName = StringResource.ReadString(321078);
                        object[] heightArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76016));
                        heightArguments[ResourceData.ReadInt32(76020)] = height;
                        InstanceHolder0445.Invoke(picture, null, heightName, heightArguments, null, null, ResourceData.ReadInt32(76024) != 0, ResourceData.ReadInt32(76028) != 0);
                    }
                    else if (widthScale != ResourceData.ReadSingle(76032))
                    {
                        // Scale is passed as widthScale divided by a ResourceData double and run
                        // through Holder0236, together with a ScanMode value, to member 321091.
                        string scaleName = StringResource.ReadString(321091);
                        object[] scaleArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76036));
                        scaleArguments[ResourceData.ReadInt32(76040)] = Holder0236.Invoke(widthScale / ResourceData.ReadDouble(76044));
                        scaleArguments[ResourceData.ReadInt32(76052)] = (FileFormats.ScanMode)ResourceData.ReadInt32(76056);
                        SelfHolder202.Invoke(picture, null, scaleName, scaleArguments, null, null, null, ResourceData.ReadInt32(76060) != 0);
                    }
                    else if (heightScale != ResourceData.ReadSingle(76064))
                    {
                        string scaleName = StringResource.ReadString(321112);
                        object[] scaleArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76068));
                        scaleArguments[ResourceData.ReadInt32(76072)] = Holder0236.Invoke(heightScale / ResourceData.ReadDouble(76076));
                        scaleArguments[ResourceData.ReadInt32(76084)] = (FileFormats.ScanMode)ResourceData.ReadInt32(76088);
                        SelfHolder202.Invoke(picture, null, scaleName, scaleArguments, null, null, null, ResourceData.ReadInt32(76092) != 0);
                    }
                }
                else
                {
                    string lockName = StringResource.ReadString(321036);
                    object[] lockArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76096));
                    lockArguments[ResourceData.ReadInt32(76100)] = (FileFormats.ScanMode)ResourceData.ReadInt32(76104);
                    InstanceHolder0445.Invoke(picture, null, lockName, lockArguments, null, null, ResourceData.ReadInt32(76108) != 0, ResourceData.ReadInt32(76112) != 0);
                    // Both tests cast to uint, so a negative width such as -1 becomes 4294967295
                    // and is compared as a very large value. Without keepAspect, each nonzero
                    // width and height is applied independently, unlike the single choice made
                    // above.
                    if ((uint)width > (uint)ResourceData.ReadInt32(76116) | (uint)height > (uint)ResourceData.ReadInt32(76120))
                    {
                        if (width != 0)
                        {
                            string widthName = StringResource.ReadString(321067);
                            object[] widthArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76124));
                            widthArguments[ResourceData.ReadInt32(76128)] = width;
                            InstanceHolder0445.Invoke(picture, null, widthName, widthArguments, null, null, ResourceData.ReadInt32(76132) != 0, ResourceData.ReadInt32(76136) != 0);
                        }
                        if (height != 0)
                        {
                            string heightName = StringResource.ReadString(321078);
                            object[] heightArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76140));
                            heightArguments[ResourceData.ReadInt32(76144)] = height;
                            InstanceHolder0445.Invoke(picture, null, heightName, heightArguments, null, null, ResourceData.ReadInt32(76148) != 0, ResourceData.ReadInt32(76152) != 0);
                        }
                    }
                    else if ((widthScale == ResourceData.ReadSingle(76156) ? 1 : 0) == ResourceData.ReadInt32(76160) | (heightScale == ResourceData.ReadSingle(76164) ? 1 : 0) == ResourceData.ReadInt32(76168))
                    {
                        // Reached only when neither size passes its test above. Each scale that
                        // differs from its ResourceData value is applied separately, width through
                        // member 321091 and height through member 321112.
                        if (widthScale != ResourceData.ReadSingle(76172))
                        {
                            string scaleName = StringResource.ReadString(321091);
                            object[] scaleArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76176));
                            scaleArguments[ResourceData.ReadInt32(76180)] = Holder0236.Invoke(widthScale / ResourceData.ReadDouble(76184));
                            scaleArguments[ResourceData.ReadInt32(76192)] = (FileFormats.ScanMode)ResourceData.ReadInt32(76196);
                            SelfHolder202.Invoke(picture, null, scaleName, scaleArguments, null, null, null, ResourceData.ReadInt32(76200) != 0);
                        }
                        if (heightScale != ResourceData.ReadSingle(76204))
                        {
                            string scaleName = StringResource.ReadString(321112);
                            object[] scaleArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76208));
                            scaleArguments[ResourceData.ReadInt32(76212)] = Holder0236.Invoke(heightScale / ResourceData.ReadDouble(76216));
                            scaleArguments[ResourceData.ReadInt32(76224)] = (FileFormats.ScanMode)ResourceData.ReadInt32(76228);
                            SelfHolder202.Invoke(picture, null, scaleName, scaleArguments, null, null, null, ResourceData.ReadInt32(76232) != 0);
                        }
                    }
                }
                // Whichever branch ran, members 5876 and 321135 are copied from anchor to the new
                // object, so anchor must not be null.
                string leftName = StringResource.ReadString(5876);
                object[] leftArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76236));
                leftArguments[ResourceData.ReadInt32(76240)] = SingletonHolder0559.Invoke(anchor.Value, null, StringResource.ReadString(5876), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76244)), null, null, BoolArrayHolder.Flags);
                InstanceHolder0445.Invoke(picture, null, leftName, leftArguments, null, null, ResourceData.ReadInt32(76248) != 0, ResourceData.ReadInt32(76252) != 0);
                string topName = StringResource.ReadString(321135);
                object[] topArguments = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76256));
                topArguments[ResourceData.ReadInt32(76260)] = SingletonHolder0559.Invoke(anchor.Value, null, StringResource.ReadString(321135), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76264)), null, null, BoolArrayHolder.Flags);
                InstanceHolder0445.Invoke(picture, null, topName, topArguments, null, null, ResourceData.ReadInt32(76268) != 0, ResourceData.ReadInt32(76272) != 0);
            }
        }
        /// <summary>
        /// Calls member 321142 on target and keeps target, unlike Release.
        /// </summary>
        public void Close()
        {
            SelfHolder202.Invoke(target, null, StringResource.ReadString(321142), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76276)), null, null, null, ResourceData.ReadInt32(76280) != 0);
        }
        /// <summary>
        /// The order of these steps matters. Member 5233 is called while target still refers to the
        /// wrapped object, then target is replaced so that IsNull becomes true, and owner is
        /// released last.
        /// </summary>
        public void Release()
        {
            // Same member 5233 that Append and Delete call on items, applied here to target
            // itself.
            SelfHolder202.Invoke(target, null, StringResource.ReadString(5233), ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(76284)), null, null, null, ResourceData.ReadInt32(76288) != 0);
            // Further by-name calls after this go to the cached object and not to the released
            // one.
            target = ObjectValueSlot.CachedObjectValue;
            this.owner.Release();
        }
        /// <summary>
        /// Maps the text of each header cell on row to its column number, scanning from a
        /// ResourceData start up to CountItems(row) inclusive. Cells whose value is not a string
        /// are skipped. When two columns give the same text after processing, for example at
        /// columns 2 and 5, the map keeps column 2.
        /// </summary>
        public Dictionary<string, int> GetColumnNames(int row = 1, bool normalize = true, bool simplify = false)
        {
            Dictionary<string, int> columns = SelfHolder0883.Invoke();
            // CountItems is evaluated once before the loop, so cells changed during the scan do
            // not move the end bound. The checked step throws on overflow and does not wrap.
            for (int last = this.CountItems(row), column = ResourceData.ReadInt32(76292); column <= last; column = checked(column + ResourceData.ReadInt32(76296)))
            {
                // StringCasts.AsString gives null for values it cannot treat as a string, and
                // those columns are left out.
                string header = StringCasts.AsString(this.GetValue(row, column));
                if (header != null)
                {
                    // Holder583 always runs. normalize and simplify add further passes in that
                    // fixed order, so one raw header can map to different keys depending on the
                    // flags.
                    header = Holder583.Call(header);
                    if (normalize)
                    {
                        header = InstanceHolder236.Call(header);
                    }
                    if (simplify)
                    {
                        header = SingletonHolder09111.Call(header);
                    }
                    // The first column to produce a key keeps it, so later duplicates never
                    // overwrite earlier columns.
                    if (!InstanceHolder0599.Call(columns, header))
                    {
                        SingletonHolder1346.Call(columns, header, column);
                    }
                }
            }
            return columns;
        }
        /// <summary>
        /// Mutable state for Walk. It holds the list of collected hits and the hit being examined,
        /// and MatchesCurrent tests that hit against the list.
        /// </summary>
        internal sealed class TraversalState
        {
            /// <summary>
            /// Hits gathered so far. The copy constructor shares the list object with the source
            /// state and does not duplicate it.
            /// </summary>
            public List<GridCell> Items;
            /// <summary>
            /// Hit under examination. Walk advances it on each loop and MatchesCurrent reads it.
            /// </summary>
            public GridCell Current;
            /// <summary>
            /// A null source leaves both fields null; otherwise both references are copied from the
            /// source.
            /// </summary>
            public TraversalState(LateBoundObject.TraversalState other)
            {
                if (other != null)
                {
                    this.Items = other.Items;
                    this.Current = other.Current;
                }
            }
            /// <summary>
            /// Enumerates Items through SelfHolder0613 and compares Current with each entry using
            /// IsSameCell, returning the ResourceData flag at 115232 on the first match. An empty
            /// list, or no match, gives the flag at 115236.
            /// </summary>
            internal bool MatchesCurrent(GridCell candidate)
            {
                List<GridCell>.Enumerator enumerator = default(List<GridCell>.Enumerator);
                try
                {
                    enumerator = SelfHolder0613.Call(this.Items);
                    while (SentinelHolder70.Invoke(ref enumerator))
                    {
                        GridCell item = SingletonHolder1073.Invoke(ref enumerator);
                        // The comparison uses this.Current for every entry, so the outcome depends
                        // on the state's Current at the moment of the check.
                        if (this.Current.IsSameCell(item))
                        {
                            return ResourceData.ReadInt32(115232) != 0;
                        }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
                return ResourceData.ReadInt32(115236) != 0;
            }
        }
    }
}
