/*
 * Extension methods that move configuration objects between three places: a string value in a
 * Revit document's extensible storage, a file at a location computed by SerializeConfiguration,
 * and fallback data produced from the configuration itself. LoadConfiguration tries the document
 * first, then the file, then the fallback. Any result that did not come from the document is
 * written back through StoreInDocument and then cached. Loading and storing both take their Guid
 * and key from GetStorageIdentity, so they stay paired only while it derives the same pair.
 * ShowConfigurationForm binds a loaded configuration to a ValidatableForm and stores the form's
 * data in the active document when the form saves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

namespace alleBex
{
	internal static class RevitConfigurationExtensions
	{
		/// <summary>
		/// The raw id and key come from the configuration. When the SingletonHolder642 test passes,
		/// both change: the key gets a suffix built from a filtered name and is then cut to a
		/// length, and the Guid is rebuilt from a hex string derived from the original Guid and the
		/// new key.
		/// </summary>
		private static void GetStorageIdentity(this ConfigurationDataBase configuration, out Guid storageId, out string storageKey)
		{
			storageId = Holder755.Invoke(configuration);
			storageKey = StorageKeyAccessor.Invoke(configuration);
			if (SingletonHolder642.Invoke(configuration))
			{
				// Each character that fails the Grove test becomes one fixed substitute character,
				// so only characters that pass Grove reach the key.
				char[] sanitizedName = StringExtensions.DefaultIfEmpty(Holder0876.Call(), StringResource.ReadString(1372))
					.Select(character => !Grove.Call(character) ? (char)ResourceData.ReadInt32(97268) : character)
					.ToArray();
				storageKey = SingletonHolder055.Call(storageKey, StringResource.ReadString(1387), Holder742.Call(EagerBeaconHolder.Call(sanitizedName)));
				storageKey = StringSlicer.Invoke(storageKey, ResourceData.ReadInt32(552), SelfInstanceHolder602.Call(Slot023.Invoke(storageKey), ResourceData.ReadInt32(556)));

				// Copies the unaltered Guid before storageId is overwritten, so the new id depends
				// on the original id together with the final key.
				Guid baseId = storageId;
				string hexText = StringExtensions2.JoinWith(StringExtensions.Transform(Canyon3.Call(baseId.ToString(), storageKey), "", "")
					.Select(character => Lahar.Call(StringResource.ReadString(374688), InstanceHolder0049.Call(character))), "");

				// The Guid constructor throws FormatException if the sliced text is not in a Guid
				// format.
				storageId = new Guid(StringSlicer.Invoke(hexText, ResourceData.ReadInt32(560), ResourceData.ReadInt32(564)));
			}
		}

		/// <summary>
		/// Uses the id straight from Holder755, without the adjustment that GetStorageIdentity
		/// applies.
		/// </summary>
		public static Autodesk.Revit.DB.ExtensibleStorage.DataStorage GetDataStorage(this ConfigurationDataBase configuration, Document document)
		{
			return StorageHelpers.FindDataStorage(document, Holder755.Invoke(configuration));
		}

		public static ElementType2 LoadConfiguration<ElementType2>(this Document document) where ElementType2 : ConfigurationDataBase, new()
		{
			// The new instance only supplies the type and storage identity; the loaded result is
			// cast back to the caller's type.
			return (ElementType2)LoadConfiguration(document, new ElementType2());
		}

		internal static ConfigurationDataBase LoadConfiguration(this Document document, ConfigurationDataBase template)
		{
			Type configurationType = InstanceHolder9.Invoke(template);

			Guid storageId;
			string storageKey;
			GetStorageIdentity(template, out storageId, out storageKey);
			// First attempt: parse the string stored in the document under this identity into the
			// configuration type.
			ConfigurationDataBase configuration = ConfigurationDataCaster.Cast(LibraryDataFactory.Create(StorageHelpers.ReadValue<string>(document, ApplicationBase.VendorId, storageId, storageKey), configurationType, ResourceData.ReadInt32(568) != 0, ResourceData.ReadInt32(572) != 0));
			if (configuration == null)
			{
				// Second attempt: parse the data found at the computed file location.
				configuration = ConfigurationDataCaster.Cast(LibraryDataFactory.Create(SerializeConfiguration(template, ResourceData.ReadInt32(576) != 0), configurationType, ResourceData.ReadInt32(580) != 0, ResourceData.ReadInt32(584) != 0));
				if (configuration == null)
				{
					try
					{
						configuration = ConfigurationDataCaster.Cast(LibraryDataFactory.Create(ServiceHolder24.Invoke(template), configurationType, ResourceData.ReadInt32(588) != 0, ResourceData.ReadInt32(592) != 0));
						if (configuration == null)
						{
							throw Holder0315.Call();
						}
					}
					catch
					{
						throw StaticHolder08.Call(SingletonHolder055.Call(StringResource.ReadString(1390), SharedHolder332.Invoke(configurationType), StringResource.ReadString(1429)));
					}
				}

				// Runs only when the document held no parseable value, so the next load finds the
				// data in the document; the result is then logged and cached.
				StoreInDocument(document, configuration);
				StaticHolder91.Call()?.LogInfo(Canyon3.Call(StringResource.ReadString(1554), SharedHolder332.Invoke(InstanceHolder9.Invoke(configuration))));
				ConfigurationDataBase.CacheConfiguration(document, configuration);
			}
			return configuration;
		}

		public static ElementType2 ReadConfiguration<ElementType2>(this ElementType2 configuration) where ElementType2 : ConfigurationDataBase, new()
		{
			// Reads the text from the computed location when the SingletonHolder10611 check on it
			// passes; otherwise it parses ServiceHolder24's data for this configuration.
			string location = SerializeConfiguration(configuration, ResourceData.ReadInt32(596) != 0);
			return LibraryDataFactory.Create<ElementType2>(SingletonHolder10611.Call(location) ? FileTextReader.Call(location) : ServiceHolder24.Invoke(configuration), ResourceData.ReadInt32(600) != 0, ResourceData.ReadInt32(604) != 0);
		}

		public static string SerializeConfiguration(this ConfigurationDataBase configuration, bool forceDefault = false)
		{
			// The location joins a base directory with a per-configuration name. The base is
			// Slot0882's value, or InstanceHolder0549's result when that value is empty.
			string location = SingletonHolder004.Call(StringExtensions.DefaultIfEmpty(Slot0882.Call().Value, InstanceHolder0549.Call()), StaticHolder243.Invoke(configuration));

			// With forceDefault, or when the SingletonHolder642 test passes and the location check
			// fails, the base switches to InstanceHolder0549's result.
			if (forceDefault || (SingletonHolder642.Invoke(configuration) && !SingletonHolder10611.Call(location)))
			{
				location = SingletonHolder004.Call(InstanceHolder0549.Call(), StaticHolder243.Invoke(configuration));
			}

			return location;
		}

		public static void SaveConfiguration<ElementType2>(this ElementType2 configuration) where ElementType2 : ConfigurationDataBase, new()
		{
			// Types whose new instance passes SingletonHolder642 always save under the
			// InstanceHolder0549 base.
			string location = SerializeConfiguration(configuration, SingletonHolder642.Invoke(new ElementType2()));
			string directory = InstanceHolder0299.Call(location);

			if (!InstanceHolder10810.Call(directory))
			{
				Holder1279.Call(directory);
			}
			// A null configuration writes the fallback data of a fresh instance.
			SingletonHolder0827.Call(location, configuration != null ? configuration.SerializedData : ServiceHolder24.Invoke(new ElementType2()));
		}

		public static void StoreInDocument(this Document document, ConfigurationDataBase configuration)
		{
			Guid storageId;
			string storageKey;
			GetStorageIdentity(configuration, out storageId, out storageKey);

			// The write runs inside a transaction named from the configuration type, using the
			// same identity that LoadConfiguration reads.
			TransactionStatus status = RevitExtensions2.Transact(document, Lahar.Call(UnitConversionTable.Call(), SharedHolder332.Invoke(InstanceHolder9.Invoke(configuration))), () =>
			{
				StorageHelpers.WriteValue<string>(document, StorageHelpers.GetOrCreateSchema<string>(ApplicationBase.VendorId, storageId, storageKey), storageKey, configuration.SerializedData);
			});
		}

		public static DialogResult ShowConfigurationForm<ElementType2>(this Document document) where ElementType2 : ConfigurationDataBase, new()
		{
			ControlExtensions.InitializeRevitComponents();
			// Loads from DocumentProvider.ActiveDocument, not from the document argument.
			ElementType2 configuration = LoadConfiguration<ElementType2>(DocumentProvider.ActiveDocument);
			ICommandInfo commandInfo = configuration.GetCommandInfo();
			ValidatableForm form = ValidatableFormAs.AsValidatableForm(commandInfo);

			if (form == null)
			{
				throw InstanceHolder10215.Call(StringResource.ReadString(1583));
			}

			ConfigurationFormAction.FindConfigurationForm(form).LoadConfiguration(configuration);
			StaticHolder1262.Invoke(form, configuration.SerializedData);
			IConfigurationProvider<ElementType2> typedForm = commandInfo as IConfigurationProvider<ElementType2>;
			// This return comes before the try, so the finally cleanup does not run on this path.
			if (typedForm == null)
			{
				return (DialogResult)ResourceData.ReadInt32(608);
			}

			try
			{
				StaticHolder502.Invoke(form, SingletonHolder642.Invoke(configuration)
					? SharedHolder05.Call(Lahar.Call(SingletonHolder1352.Call(), DisplayNameAccessor.Invoke(commandInfo)), StringResource.ReadString(1678), StringExtensions.DefaultIfEmpty(Holder0876.Call(), SingletonHolder88.Call()), StringResource.ReadString(1683))
					: Lahar.Call(Holder0135.Call(), DisplayNameAccessor.Invoke(commandInfo)));
				ControlExtensions.InitializeForm(form, HolderBJ.Invoke(commandInfo), Holder806.Invoke(commandInfo), ResourceData.ReadInt32(612) != 0);
				SingletonHolder0754.Invoke(form, new FormDirtyTracker(form, ResourceData.ReadInt32(616) != 0));
				EagerBeacon.Invoke(SingletonHolder0676.Invoke(StaticHolder1163.Invoke(form)), () =>
					(InstanceHolder12212.Call(Holder012.Invoke(form), ApplyFormToConfiguration<ElementType2>(typedForm.Configuration, form).SerializedData) ? 1 : 0) == ResourceData.ReadInt32(97276));
				typedForm.Configuration = configuration;
				// The change check compares the form's current data with the stored
				// configuration's data, or with StringHolder.Text when no configuration is set.
				ChangeCheckHolder.Invoke(form, () =>
				{
					string formData = Holder012.Invoke(form);
					ConfigurationDataBase storedConfiguration = typedForm.Configuration;
					string storedData;
					if (storedConfiguration == null)
					{
						storedData = StringHolder.Text;
					}
					else
					{
						storedData = storedConfiguration.SerializedData;
					}
					return InstanceHolder71.Call(formData, storedData);
				});
				// On save, the form data is applied and stored in the active document. The form's
				// data is then reset to the stored data, so the change check starts from the new
				// state.
				Holder904.Invoke(form, () =>
				{
					ElementType2 updatedConfiguration = ApplyFormToConfiguration<ElementType2>(typedForm.Configuration, form);
					StoreInDocument(DocumentProvider.ActiveDocument, updatedConfiguration);
					StatusReporter.Report(Canyon3.Call(StringResource.ReadString(374701), DisplayNameAccessor.Invoke(typedForm)), ResourceData.ReadInt32(97280) != 0);
					StaticHolder1262.Invoke(form, updatedConfiguration.SerializedData);
				});
				// No reference is kept; only the constructor's effects on typedForm matter here.
				new ConfigurationFormHandler<ElementType2>(typedForm);
				return SingletonHolder0667.Invoke(form, DocumentProvider.OwnerWindow);
			}
			finally
			{
				if (form != null)
				{
					InstanceHolder0177.Invoke(form);
				}
			}
		}

		public static ElementType2 ApplyFormToConfiguration<ElementType2>(this ElementType2 configuration, ValidatableForm form) where ElementType2 : ConfigurationDataBase, new()
		{
			// When the form is not an IConfigurationProvider of this type, the configuration is
			// returned unchanged.
			if (form is IConfigurationProvider<ElementType2>)
			{
				object target = configuration;
				// The form's data is parsed into a separate instance, and its XML elements are
				// copied onto the given configuration. The caller's object is changed in place and
				// returned.
				object source = LibraryDataFactory.Create<ElementType2>(Holder012.Invoke(form), ResourceData.ReadInt32(620) != 0, ResourceData.ReadInt32(624) != 0);
				XmlElement[] elements;
				if (source == null)
				{
					// A failed parse still copies, using XmlElementHolder.XmlElements as the
					// elements.
					elements = XmlElementHolder.XmlElements;
				}
				else
				{
					elements = HolderDeltaFour.Invoke(source);
				}
				HolderDogwood.Invoke(target, elements);
			}
			return configuration;
		}
	}
}
