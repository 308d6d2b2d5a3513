/*
 * Pairs a plugin Guid with the file path it was read from, and is [Serializable] so
 * PluginFileSearcher's results can be copied out of the searcher's AppDomain.
 */
using System;

namespace Gardavik.Plugin.Host {
    [Serializable]
    public class PluginFile : IEquatable<PluginFile> {
        public PluginFile(Guid id, string filePath) {
            Id = id;
            FilePath = filePath;
        }

        public Guid Id { get; private set; }
        public string FilePath { get; private set; }

        #region Equality members

        public bool Equals(PluginFile other) {
            if (other == null) {
                return false;
            }
            if (ReferenceEquals(this, other)) {
                return true;
            }

            // FilePath uses ordinal, case-sensitive string equality, so paths that differ only in
            // case or separators count as different files.
            return Equals(other.FilePath, FilePath) && other.Id.Equals(Id);
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            // Requiring the exact type means an instance of a subclass never equals a PluginFile.
            if (obj.GetType() != typeof(PluginFile)) {
                return false;
            }
            return Equals((PluginFile)obj);
        }

        public override int GetHashCode() {
            unchecked {
                // Hashes the same two fields Equals compares, and a null FilePath contributes 0,
                // so the hash falls back to the Id's hash.
                return ((FilePath != null ? FilePath.GetHashCode() : 0) * 397) ^ Id.GetHashCode();
            }
        }

        public static bool operator ==(PluginFile left, PluginFile right) {
            return Equals(left, right);
        }

        public static bool operator !=(PluginFile left, PluginFile right) {
            return !Equals(left, right);
        }

        #endregion Equality members
    }
}
