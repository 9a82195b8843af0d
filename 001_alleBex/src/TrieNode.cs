/*
 * Stores words in a character trie whose root holds no character, and finds stored words that
 * begin with a prefix, ignoring letter case. AddWord goes through insert, which walks or creates
 * one child per character and marks the last node as a word end. Keys keep their original case, so
 * "Apple" and "apple" sit on separate branches. GetWordsWithPrefix starts traverse at the matching
 * root children. traverse follows both case variants down the prefix, then collects every word end
 * below it, extending and trimming one shared StringBuilder so results keep their stored spelling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using System.Text;

namespace alleBex
{
    internal sealed class TrieNode
    {
            private char Value;
            private bool EndOfWord;
            private Dictionary<char, TrieNode> Children;
    
            // Constructor initializes the instance variables and creates an empty dictionary for the children nodes
            public TrieNode()
            {
                    this.Children = new Dictionary<char, TrieNode>();
            }
            

            /// <summary>
            /// Example: with "Apple" and "apply" stored, prefix "AP" searches the 'a' branch first
            /// and then 'A', returning "apply" and then "Apple". A null or empty prefix returns
            /// every stored word.
            /// </summary>
            public string[] GetWordsWithPrefix(string prefix)
            {
                    List<String> words = new List<String>();
                    TrieNode child;

                    if (string.IsNullOrEmpty(prefix))
                    {
                            StringBuilder input = new StringBuilder();

                            foreach (TrieNode node in this.Children.Values)
                            {
                                    // Source and target both hold only the root child's character,
                                    // so traverse treats it as a one-letter prefix that is already
                                    // matched and lists that child's whole subtree.
                                    input.Append(node.Value);
                                    node.traverse(input, new StringBuilder().Append(node.Value), 0, words);
                                    input.Clear();
                            }
                    }
                    else
                    {
                            if (this.Children.TryGetValue(char.ToLower(prefix[0]), out child))
                            {
                                    CollectFrom();
                            }
                            // Characters without case, such as digits, skip this second lookup,
                            // which would otherwise collect the same branch twice.
                            if (char.ToUpper(prefix[0]) != char.ToLower(prefix[0]) && this.Children.TryGetValue(char.ToUpper(prefix[0]), out child))
                            {
                                    CollectFrom();
                            }
                    }


                    return words.ToArray();

                    void CollectFrom()
                    {
                            // The prefix is passed as source, while target starts from the child's
                            // stored character, so matches are built with their stored casing.
                            child.traverse(new StringBuilder(prefix), new StringBuilder().Append(child.Value), 0, words);
                    }
            }
            // Call this function to add a word
            public void AddWord(string word)
            {
                    this.insert(word, 0);
                    
            }

            public void Clear()
            {
                    this.Children.Clear();
            }

            // Private method to recursively add each character of the key to the trie
            private void insert(string word, int charPos)
            { 
                    // charPos must lie inside word, so an empty word throws
                    // IndexOutOfRangeException here.
                    char character = word[charPos];
                    TrieNode child;
                    if (!this.Children.TryGetValue(character, out child))
                    {
                            child = new TrieNode();
                            child.Value = character;
                            child.EndOfWord = charPos == word.Length - 1;
                            this.Children.Add(child.Value, child);
                    }
                    else if (charPos == word.Length - 1)
                    {
                            // A word that is a prefix of an earlier one only marks an existing
                            // node. EndOfWord is never reset, so adding the same word again
                            // changes nothing.
                            child.EndOfWord = true;
                    }
                    if (charPos < word.Length - 1)
                    {
                            child.insert(word, charPos + 1);
                    }
            }

            private void traverse(StringBuilder source, StringBuilder target, int depth, List<string> words)
            {
                    TrieNode next;
                    if (char.ToLower(source[depth]) == char.ToLower(this.Value))
                    {
                            // Stops words shorter than the prefix: with prefix "app" and stored
                            // "ap", the 'p' node's target has length 2, less than 3, and is
                            // skipped.
                            if (this.EndOfWord && target.Length >= source.Length)
                            {
                                    words.Add(target.ToString());
                            }
                            if (depth == source.Length - 1)
                            {
                                    foreach (var child in this.Children.Values)
                                    {
                                            target.Append(child.Value);
                                            // Passing target as source keeps depth at the last
                                            // index of source, so each descendant matches itself
                                            // and the whole subtree is walked.
                                            child.traverse(target, target, depth + 1, words);

                                            // The shared builder must drop this child's character
                                            // before the next sibling appends its own.
                                            target.Remove(target.Length - 1, 1);
                                    }
                            }
                            else
                            {
                                    if (this.Children.TryGetValue(char.ToLower(source[depth + 1]), out next))
                                    {
                                            TraverseNext();
                                    }
                                    if (char.ToUpper(source[depth + 1]) != char.ToLower(source[depth + 1]) && this.Children.TryGetValue(char.ToUpper(source[depth + 1]), out next))
                                    {
                                            TraverseNext();
                                    }
                            }
                    }

                    void TraverseNext()
                    {
                            next.traverse(source, target.Append(next.Value), depth + 1, words);
                            // Trims the same way, because both case branches append to one shared
                            // target.
                            target.Remove(target.Length - 1, 1);
                    }
            }
    }
}
