/*
 * Holds the settings for one updater: identity, a Revit change priority, firing flags, trigger and
 * requirement lists, an exception callback and failure text. Every scalar is a plain get/set pair
 * with no checks. The two lists are created once and only their contents can change. The
 * constructor seeds three flags and the exception callback from resource integers, and leaves
 * everything else at its type default until a caller sets it.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class UpdaterOptions
    {
        private string additionalInformation;

        private ChangePriority changePriority;

        private Guid id;

        private string name;

        private bool isLicenseProtected;

        private bool fireOnFamilyDocuments;

        private bool fireOnUpgradingDocuments;

        /// <summary>
        /// Nullable so it can be unset, but the constructor always gives it true or false, so it is
        /// null only if a caller assigns null.
        /// </summary>
        private bool? fireWhilePerformingWorksharingSync;

        private string worksharingDisableSourceFeatureName;

        private bool singleProductOnlyExecution;

        /// <summary>
        /// Readonly and exposed without a setter, so callers add or remove triggers on this one
        /// list but can never swap it out; it starts empty.
        /// </summary>
        private readonly List<UpdaterTrigger> triggers = new List<UpdaterTrigger>();

        /// <summary>
        /// Each entry is a parameterless predicate; the list starts empty and nothing in this class
        /// invokes the entries.
        /// </summary>
        private readonly List<Func<bool>> requirements = new List<Func<bool>>();

        /// <summary>
        /// Receives the thrown exception and returns a bool; the constructor always installs a
        /// default, so it is non-null unless a caller sets it to null.
        /// </summary>
        private Func<Exception, bool> customExceptionHandler;

        /// <summary>
        /// Kept as a string, unlike Id which is a Guid, so nothing here parses or validates its
        /// format.
        /// </summary>
        private string failureGuid;

        private string failureMessage;

        public string AdditionalInformation
        {
            get
            {
                return this.additionalInformation;
            }

            set
            {
                this.additionalInformation = value;
            }
        }

        public ChangePriority ChangePriority
        {
            get
            {
                return this.changePriority;
            }

            set
            {
                this.changePriority = value;
            }
        }

        public Guid Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        public bool IsLicenseProtected
        {
            get
            {
                return this.isLicenseProtected;
            }

            set
            {
                this.isLicenseProtected = value;
            }
        }

        public bool FireOnFamilyDocuments
        {
            get
            {
                return this.fireOnFamilyDocuments;
            }

            set
            {
                this.fireOnFamilyDocuments = value;
            }
        }

        public bool FireOnUpgradingDocuments
        {
            get
            {
                return this.fireOnUpgradingDocuments;
            }

            set
            {
                this.fireOnUpgradingDocuments = value;
            }
        }

        public bool? FireWhilePerformingWorksharingSync
        {
            get
            {
                return this.fireWhilePerformingWorksharingSync;
            }

            set
            {
                this.fireWhilePerformingWorksharingSync = value;
            }
        }

        public string WorksharingDisableSourceFeatureName
        {
            get
            {
                return this.worksharingDisableSourceFeatureName;
            }

            set
            {
                this.worksharingDisableSourceFeatureName = value;
            }
        }

        public bool SingleProductOnlyExecution
        {
            get
            {
                return this.singleProductOnlyExecution;
            }

            set
            {
                this.singleProductOnlyExecution = value;
            }
        }

        /// <summary>
        /// Returns the backing list itself, not a copy, so changes made through this getter are
        /// seen by every other holder of this object.
        /// </summary>
        public List<UpdaterTrigger> Triggers
        {
            get
            {
                return this.triggers;
            }
        }

        public List<Func<bool>> Requirements
        {
            get
            {
                return this.requirements;
            }
        }

        public Func<Exception, bool> CustomExceptionHandler
        {
            get
            {
                return this.customExceptionHandler;
            }

            set
            {
                this.customExceptionHandler = value;
            }
        }

        public string FailureGuid
        {
            get
            {
                return this.failureGuid;
            }

            set
            {
                this.failureGuid = value;
            }
        }

        public string FailureMessage
        {
            get
            {
                return this.failureMessage;
            }

            set
            {
                this.failureMessage = value;
            }
        }

        /// <summary>
        /// Each flag becomes true when the integer read is nonzero, so a read of 2 gives true and 0
        /// gives false; Id, Name, the other flags and ChangePriority keep their defaults.
        /// </summary>
        public UpdaterOptions()
        {
            this.isLicenseProtected = (ResourceData.ReadInt32(540) != 0);
            this.fireWhilePerformingWorksharingSync = (ResourceData.ReadInt32(544) != 0);
            this.singleProductOnlyExecution = (ResourceData.ReadInt32(548) != 0);
            // The delegate ignores its exception argument and reads the resource each time it is
            // called, so its result is fixed at call time rather than when the object is built.
            this.customExceptionHandler = delegate (Exception exception)
            {
                return ResourceData.ReadInt32(97264) != 0;
            };
        }
    }
}
