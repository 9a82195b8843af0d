// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                Add(item);
            }
        }
    }

    /// <summary>Editor settings kept apart from any grid, which grids can share.</summary>
    public class PersistentRepository : Component
    {
        public PersistentRepository()
        {
        }

        public PersistentRepository(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }

    public enum TokenEditMode
    {
        Default,
        Manual,
    }

    /// <summary>A token: the text shown and the value it stands for.</summary>
    public class TokenEditToken
    {
        public TokenEditToken(object value)
            : this(value?.ToString() ?? string.Empty, value)
        {
        }

        public TokenEditToken(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; set; }

        public object Value { get; set; }
    }

    public class TokenEditTokenCollection : Collection<TokenEditToken>
    {
        public void AddRange(IEnumerable<TokenEditToken> tokens)
        {
            foreach (TokenEditToken token in tokens)
            {
                Add(token);
            }
        }
    }

    public class TokenEditValidateTokenEventArgs : EventArgs
    {
        public TokenEditValidateTokenEventArgs(string description)
        {
            Description = description;
            Value = description;
        }

        /// <summary>The text typed.</summary>
        public string Description { get; }

        /// <summary>The value of the token (the text unless a handler sets another).</summary>
        public object Value { get; set; }

        public bool IsValid { get; set; }
    }

    public delegate void TokenEditValidateTokenEventHandler(object sender, TokenEditValidateTokenEventArgs e);

    /// <summary>Settings of an editor whose value is a list of tokens, typed or picked.</summary>
    public class RepositoryItemTokenEdit : RepositoryItem
    {
        public event TokenEditValidateTokenEventHandler ValidateToken;

        public override string EditorTypeName => "TokenEdit";

        public TokenEditTokenCollection Tokens { get; } = new TokenEditTokenCollection();

        /// <summary>The texts that end a token as it is typed.</summary>
        public List<string> Separators { get; } = new List<string>();

        /// <summary>The character between the tokens' values in the edit value.</summary>
        public char EditValueSeparatorChar { get; set; } = ',';

        public DefaultBoolean DeleteTokenOnGlyphClick { get; set; }

        public TokenEditMode EditMode { get; set; }

        /// <summary>Asks the handlers whether a typed text makes a token, and with what value.</summary>
        internal TokenEditValidateTokenEventArgs RaiseValidateToken(object sender, string description)
        {
            var args = new TokenEditValidateTokenEventArgs(description);
            ValidateToken?.Invoke(sender, args);
            return args;
        }
    }
}
