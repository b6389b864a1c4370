/*
 * Runs form elements from an enumerable through either a list of visitors or a single callback.
 * Visitors are added to the Visitors list before Process is called; each visitor walks every
 * element and then gets PostProcess. Disposing the processor disposes the enumerable, including
 * the SimpleEnumerator it creates from a start element.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.FormDesigner.FormElements
{
    public sealed class CompositeProcessor : IDisposable
    {
        private List<IVisitor> _Visitors;
        private IDisposableEnumerable<IFormElement> _Enumerator;

        public CompositeProcessor(IFormElement startElement)
        {
            if (startElement == null)
                throw new ArgumentNullException("startElement");

            _Visitors = new List<IVisitor>();
            _Enumerator = new SimpleEnumerator( startElement);
        }

        public CompositeProcessor(IDisposableEnumerable<IFormElement> enumerator)
        {
            if (enumerator == null)
                throw new ArgumentNullException("enumerator");

            _Visitors = new List<IVisitor>();
            _Enumerator = enumerator;
        }

        /// <summary>
        /// The enumeration restarts once per visitor, so visitors run in list order and the
        /// enumerable must support repeated passes; with no visitors nothing is enumerated.
        /// </summary>
        public void Process()
        {
            foreach (IVisitor visitor in _Visitors)
            {
                foreach (IFormElement element in _Enumerator)
                    visitor.VisitFormElement(element);

                visitor.PostProcess();
            }
        }

        public void Process(Action<IFormElement> functor)
        {
            if (functor == null)
                throw new ArgumentNullException("functor");

            foreach (IFormElement element in _Enumerator)
                functor(element);
        }

        public List<IVisitor> Visitors { get { return _Visitors; } }

        #region IDisposable Members

        public void Dispose()
        {
            if (_Enumerator != null)
                _Enumerator.Dispose();
        }

        #endregion
    }
}
