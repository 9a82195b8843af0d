/*
 * Keeps typed values in a keyed store: reads go through Host070 and writes through
 * SingletonHolder0843, both against the object returned by SingletonHolder1003.Call(). Setting
 * chooses its read and write converters once, in the constructor. It makes default values when a
 * read finds nothing stored, and it can schedule a later reset to default through a callback.
 * ResetHooks holds one static InstanceCallback slot, with no checks on writes.
 */
using System;
using System.Linq.Expressions;

namespace alleBex {
    internal static class ResetHooks {
        private static InstanceCallback resetCallback;

        public static InstanceCallback ResetCallback {
            get {
                return resetCallback;
            }
            set {
                resetCallback = value;
            }
        }
    }

    internal sealed class Setting<ElementType2> : IDescribable {
        /// <summary>
        /// Static, so every Setting with the same ElementType2 shares one compiled factory,
        /// including static GetOrCreate.
        /// </summary>
        private static System.Func<ElementType2> instanceGenerator;
        private readonly string key;
        private readonly System.Func<ElementType2> defaultValueGenerator;
        private readonly bool defaultOnNextEvent;
        private bool needsToDefault;
        private string description;
        private readonly System.Func<object, ElementType2> getterConverter;
        private readonly System.Func<ElementType2, object> setterConverter;

        public Setting(string key, bool createInstance = false, bool defaultOnNextEvent = false, string description = null, System.Func<ElementType2> defaultValueGenerator = null) {
            this.key = key;
            this.defaultOnNextEvent = defaultOnNextEvent;
            Description = description;
            this.defaultValueGenerator = defaultValueGenerator;
            // When Holder476 accepts the resolved type, reads go through Holder892 and writes go
            // through StaticHolder123 with the type from TypeMapper. Otherwise values are only
            // cast on read and passed through unchanged on write.
            var type = TypeResolver.Call(typeof(ElementType2).TypeHandle );
            if(Holder476.Invoke( type)) {
                var underlyingType = TypeMapper.Invoke( type);
                getterConverter = value => (ElementType2)Holder892.Call( type, value);
                setterConverter = value => StaticHolder123.Call((object)value, underlyingType);
            } else {
                getterConverter = value => (ElementType2)value;
                setterConverter = value => value;
            }
            // A true createInstance replaces any defaultValueGenerator passed in, so the caller's
            // generator is dropped.
            if (createInstance) {
                EnsureInstanceGenerator();
                this.defaultValueGenerator = InstanceGenerator;
            }
        }

        public static ElementType2
            GetOrCreate(string key, bool createInstance = false)
        {
            var storedValue = Host070
                .Invoke( SingletonHolder1003.Call(), key);
            // A null or wrongly typed stored value is replaced with the sentinel, so the check
            // below catches both cases.
            if(!(storedValue is ElementType2)) storedValue
               = ObjectValueSlot.CachedObjectValue;
            // A new instance is built and stored only when the sentinel matched and createInstance
            // is true. Otherwise the stored value is returned through the cast.
            if((ObjectValueSlot
                .CachedObjectValue == storedValue)
               && createInstance) {
                Setting<ElementType2>.EnsureInstanceGenerator();
                storedValue = InstanceGenerator();
                SingletonHolder0843.Invoke(SingletonHolder1003.Call(), key, storedValue);
            }
            return (ElementType2)storedValue;
        }

        private static System.Func<ElementType2> InstanceGenerator {
            set { instanceGenerator = value; }
            get => instanceGenerator;
        }

        private string Key {
            get => key;
        }

        public ElementType2 Value {
            get {
                var storedValue = Host070.Invoke(SingletonHolder1003.Call(), Key);
                var value
                    = storedValue is
                        object o
                        ? GetterConverter(o)
                        : default;

                // A missing value takes the generator's result, and that result is also written
                // back through the setter, so converters and scheduling apply to it as well.
                if(storedValue == null) {
                    if(DefaultValueGenerator != null) {
                        value = DefaultValueGenerator();
                        Value = value;
                    }
                }
                var type = TypeResolver
                    .Call(typeof(ElementType2).TypeHandle);
                // A value that Mailer rejects for a type Holder476 accepts is returned as default,
                // not as the stored value.
                if(Holder476.Invoke( type)
                    && !Mailer.Invoke(type,
                           value)) {
                    value = default;
                }
                return value;
            }

            set {
                var convertedValue = SetterConverter(value);
                SingletonHolder0843.Invoke(
                    SingletonHolder1003.Call(), Key, convertedValue);
                // ApplyDefault is registered only while NeedsToDefault is false, which keeps
                // repeated writes from registering it more than once.
                if(DefaultOnNextEvent) {
                    if(SingletonHolder0327.Call() != null) {
                        if(NeedsToDefault == false) {
                            NeedsToDefault = ResourceData
                                .ReadInt32(64116) != 0;
                            if(SingletonHolder0327.Call() is InstanceCallback callback) {
                                Host021.Invoke(callback, this, ApplyDefault);
                            }
                        }
                    }
                }
            }

        }

        private System.Func<ElementType2> DefaultValueGenerator {
            get => defaultValueGenerator;
        }

        private bool DefaultOnNextEvent {
            get => defaultOnNextEvent;
        }

        private bool NeedsToDefault {
            set => needsToDefault = value;
            get => needsToDefault;
        }

        public string Description {
            get => description;
            set => description = value;
        }

        private System.Func<object, ElementType2> GetterConverter {
            get => getterConverter;
        }

        private System.Func<ElementType2, object> SetterConverter {
            get => setterConverter;
        }

        private static void EnsureInstanceGenerator() {
            if(InstanceGenerator == null) {
                // Compiles an expression tree over the parameterless constructor of ElementType2
                // the first time it runs. Later calls reuse that delegate.
                InstanceGenerator = Expression.Lambda<System.Func<ElementType2>>(
                    (Expression)InstanceHolder1221.Call(
                        ConstructorLookup.Call(TypeResolver
                            .Call(typeof(ElementType2).TypeHandle), Array.Empty<Type>())), Array.Empty<ParameterExpression>()).Compile();
            }
        }

        /// <summary>
        /// Writing default goes through the setter, so it can also schedule ApplyDefault.
        /// </summary>
        public void Execute() {
            Value = default;
        }

        private void ApplyDefault() {
            // During this write NeedsToDefault is still set, so no further registration happens.
            // The flag is refreshed only after the write.
            Value = default;
            NeedsToDefault = ResourceData.ReadInt32(64120) != 0;
        }
    }
}
