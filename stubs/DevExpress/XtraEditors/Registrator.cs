// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>An editor kind: the name its settings give as EditorTypeName and the types that make it up.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(
            string name,
            Type editorType,
            Type repositoryType,
            Type viewInfoType,
            BaseEditPainter painter,
            bool designTimeVisible,
            Image image,
            Type accessibleType)
        {
            Name = name;
            EditorType = editorType;
            RepositoryType = repositoryType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
            Image = image;
            AccessibleType = accessibleType;
        }

        public string Name { get; }

        public Type EditorType { get; }

        public Type RepositoryType { get; }

        public Type ViewInfoType { get; }

        public BaseEditPainter Painter { get; }

        public bool DesignTimeVisible { get; }

        public Image Image { get; }

        public Type AccessibleType { get; }
    }

    public class EditorClassInfoCollection : Collection<EditorClassInfo>
    {
        /// <summary>The editor kind last registered under the name, or null.</summary>
        public EditorClassInfo this[string name]
        {
            get
            {
                for (int i = Count - 1; i >= 0; i--)
                {
                    if (this[i].Name == name)
                    {
                        return this[i];
                    }
                }

                return null;
            }
        }
    }

    /// <summary>The editor kinds known to the library, added to by custom editors.</summary>
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        /// <summary>New settings of the kind registered under the name, or null when none is.</summary>
        internal RepositoryItem CreateRepositoryItem(string editorTypeName)
        {
            if (string.IsNullOrEmpty(editorTypeName))
            {
                return null;
            }

            EditorClassInfo info = Editors[editorTypeName];
            return info?.RepositoryType != null ? (RepositoryItem)Activator.CreateInstance(info.RepositoryType) : null;
        }
    }

    /// <summary>Names the static method of a custom repository item that registers its editor.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName)
        {
            RegisterMethodName = registerMethodName;
        }

        public string RegisterMethodName { get; }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws an editor.</summary>
    public class BaseEditPainter
    {
    }

    public class ButtonEditPainter : BaseEditPainter
    {
    }

    /// <summary>A button of a button editor, as its click reports it.</summary>
    public class EditorButtonObjectInfoArgs : EventArgs
    {
        public EditorButtonObjectInfoArgs(Controls.EditorButton button)
        {
            Button = button;
        }

        public Controls.EditorButton Button { get; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>The layout of an editor's parts.</summary>
    public class BaseEditViewInfo
    {
    }

    public class ButtonEditViewInfo : BaseEditViewInfo
    {
    }

    public class PopupContainerEditViewInfo : ButtonEditViewInfo
    {
    }
}

namespace DevExpress.Accessibility
{
    /// <summary>What an editor tells accessibility tools.</summary>
    public class BaseAccessible
    {
    }

    public class ButtonEditAccessible : BaseAccessible
    {
    }

    public class PopupEditAccessible : ButtonEditAccessible
    {
    }
}
