/*
 * Adapters that present a sequence of one element type as another by casting each Current.
 * EnumeratorConverter wraps an existing enumerator. The two enumerable adapters instead take one
 * enumerator from the source when constructed and return themselves from the generic
 * GetEnumerator, so every enumeration of an instance advances that single cursor. Each MoveNext
 * that reaches the end tries to Reset the source so that a later pass starts over. Dispose is
 * passed on to the source enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// From derives from To, so the cast in the generic Current widens and always succeeds,
    /// including for null elements.
    /// </summary>
    public sealed class EnumeratorConverter<From, To> : IEnumerator<To> where From : To where To :class {
        IEnumerator<From> from;
        public EnumeratorConverter(IEnumerator<From> from) { this.from = from; }
        To IEnumerator<To>.Current {
            get { return (To)from.Current; }
        }

        void IDisposable.Dispose() {
            from.Dispose();
        }

        object IEnumerator.Current {
            get { return from.Current; }
        }

        bool IEnumerator.MoveNext() {
            var result = from.MoveNext();
            // On reaching the end the source is reset. A source that cannot reset, such as one
            // from an iterator block, throws NotSupportedException and is left at its end.
            if (!result) {
                try { ((IEnumerator)this).Reset(); } catch (NotSupportedException) { }
            }
            return result;
        }

        void IEnumerator.Reset() {
            from.Reset(); ;
        }
    }

    /// <summary>
    /// Holds one enumerator taken at construction instead of asking the source each time, so
    /// repeated passes over one instance depend on the reset done in MoveNext.
    /// </summary>
    public sealed class EnumerableConverter<From, To> : IEnumerable<To>, IEnumerator<To>  where From : To where To : class {
        private IEnumerator<From> from;
        public EnumerableConverter(IEnumerable<From> from) {
            this.from = from.GetEnumerator();
        }
        IEnumerator<To> IEnumerable<To>.GetEnumerator() {
            return this;
        }

        /// <summary>
        /// The non-generic path hands out the source enumerator itself, which is the same cursor
        /// the generic path advances.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() {
            return from;
        }
        
        
        To IEnumerator<To>.Current {
            get { return (To)from.Current; }
        }

        void IDisposable.Dispose() {
            from.Dispose();
        }

        object IEnumerator.Current {
            get { return from.Current; }
        }

        bool IEnumerator.MoveNext() {
            var result = from.MoveNext();
            if (!result) {
                // Resetting at the end lets a second foreach over this instance start again from
                // the first element when the source supports Reset.
                try { ((IEnumerator)this).Reset(); } catch (NotSupportedException) { }
            }
            return result; 
        }

        void IEnumerator.Reset() {
            from.Reset();
        }
    }

    /// <summary>
    /// This is the reverse of EnumerableConverter: To derives from From, so the generic Current
    /// narrows, and reading an element that is not a To throws InvalidCastException.
    /// </summary>
    public sealed class EnumerableUpConverter<From, To> : IEnumerable<To>, IEnumerator<To> where To : From where From :class {
        private IEnumerator<From> from;
        public EnumerableUpConverter(IEnumerable<From> from) {

            this.from = from.GetEnumerator();
        }

        IEnumerator<To> IEnumerable<To>.GetEnumerator() {
            return this;
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return from;
        }


        To IEnumerator<To>.Current {
            get { return (To)from.Current; }
        }

        void IDisposable.Dispose() {
            from.Dispose();
        }

        /// <summary>
        /// The non-generic Current returns the element uncast, so it yields From objects without
        /// the narrowing check.
        /// </summary>
        object IEnumerator.Current {
            get { return from.Current; }
        }

        /// <summary>
        /// Like the other converters, this one resets the source at the end, so it can be
        /// enumerated again.
        /// </summary>
        bool IEnumerator.MoveNext() {
            var result = from.MoveNext();
            if (!result) {
                try { ((IEnumerator)this).Reset(); } catch (NotSupportedException) { }
            }
            return result;
        }

        void IEnumerator.Reset() {
            from.Reset();
        }
    }
}
