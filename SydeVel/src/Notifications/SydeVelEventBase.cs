/*
 * Serves as an event source for processing progress. The constructor hands this object to a new
 * BulkProcessing engine. Each of the five events keeps its handlers in a private delegate field,
 * exposed read-only through a matching property so code holding the object can invoke the current
 * list. Subscribing and unsubscribing are lock-free: each accessor reads the field, builds a
 * combined or reduced delegate, and publishes it with Interlocked.CompareExchange, retrying until
 * no other thread changed the field in between.
 */
using System;
using System.Collections.Generic;
using SydeVel.ScanEngine;
using SydeVel.Notifications;
using System.Threading;

namespace SydeVel.Notifications {
    public class SydeVelEventBase : IProcessingEvents
    {
        /// <summary>
        ///     Constructor to wire initialize the bulk processing engine
        /// with a delegate pointer that is passed to the threaded code
        /// for the purpose of event notification.
        /// </summary>
        public SydeVelEventBase() {
            // BulkProcessing receives this object while all five handler fields are still null.
            BulkProcessEngine = new BulkProcessing(this);
        }

        /// <summary>
        /// Delegates are immutable, so each add builds a new combined delegate. CompareExchange
        /// stores it only if the field still holds the copy read at the top of the loop. It returns
        /// the field's actual value, so a mismatch means another thread got in first, and the loop
        /// retries with the newer list.
        /// </summary>
        public event ObjectCountEventHandler ObjectCount {
            add {
                ObjectCountEventHandler ObjectCountEventHandlerCopy, ObjectCountEventHandlerWork;
                do {
                    ObjectCountEventHandlerCopy = ObjectCountEvent ;
                    // Combining with a null copy yields value itself, so the first subscriber
                    // needs no special case.
                    ObjectCountEventHandler ObjectCountEventHandlerSwap = (ObjectCountEventHandler)System.Delegate.Combine( ObjectCountEventHandlerCopy, value);
                    ObjectCountEventHandlerWork = Interlocked.CompareExchange<ObjectCountEventHandler>(ref this.objectCountEvent, ObjectCountEventHandlerSwap, ObjectCountEventHandlerCopy );
                } while ( ObjectCountEventHandlerWork != ObjectCountEventHandlerCopy );
            }
            // Delegate.Remove drops the last matching occurrence of value. If value is not
            // subscribed, the same delegate is stored back, and removing the only handler leaves
            // null.
            remove {
                ObjectCountEventHandler  ObjectCountEventHandlerCopy, ObjectCountEventHandlerWork;
                do {
                    ObjectCountEventHandlerCopy = ObjectCountEvent ;
                    ObjectCountEventHandler ObjectCountEventHandlerSwap = (ObjectCountEventHandler)System.Delegate.Remove( ObjectCountEventHandlerCopy, value );
                    ObjectCountEventHandlerWork =  Interlocked.CompareExchange<ObjectCountEventHandler>(ref this.objectCountEvent, ObjectCountEventHandlerSwap, ObjectCountEventHandlerCopy );
                } while ( ObjectCountEventHandlerWork != ObjectCountEventHandlerCopy );
                
            }
        }

        /// <summary>
        /// Null while nobody is subscribed, so callers must check before invoking. The returned
        /// delegate is a snapshot that later subscriptions do not alter.
        /// </summary>
        public ObjectCountEventHandler ObjectCountEvent {
            get { return objectCountEvent; }
        }

        /// <summary>
        /// Same compare-and-swap retry loop as ObjectCount, over progressPercentEvent.
        /// </summary>
        public event ProgressPercentEventHandler ProgressPercent {
            add {
                ProgressPercentEventHandler progressEventHandlerCopy, progressEventHandlerWork;
                do {
                    progressEventHandlerCopy = progressPercentEvent ;
                    ProgressPercentEventHandler progressEventHandlerSwap = (ProgressPercentEventHandler)System.Delegate.Combine( progressEventHandlerCopy, value );
                    progressEventHandlerWork = Interlocked.CompareExchange<ProgressPercentEventHandler>(ref this.progressPercentEvent, progressEventHandlerSwap, progressEventHandlerCopy);
                } while ( progressEventHandlerWork != progressEventHandlerCopy ) ;
            }
            remove {
                ProgressPercentEventHandler  progressEventHandlerCopy, progressEventHandlerWork;
                do {
                    progressEventHandlerCopy = progressPercentEvent;
                    ProgressPercentEventHandler progressEventHandlerSwap = (ProgressPercentEventHandler)System.Delegate.Remove( progressEventHandlerCopy, value );
                    progressEventHandlerWork = Interlocked.CompareExchange <ProgressPercentEventHandler>(ref this.progressPercentEvent, progressEventHandlerSwap, progressEventHandlerCopy);
                } while ( progressEventHandlerWork != progressEventHandlerCopy );
                
            }
        }

        public ProgressPercentEventHandler ProgressPercentEvent {
            get { return progressPercentEvent; }
        }

        /// <summary>
        /// Same retry loop, over resetProgressEvent.
        /// </summary>
        public event ResetProgressEventHandler ResetProgress {
            add {
                ResetProgressEventHandler ResetProgressEventHandlerCopy, ResetProgressEvenHandlerWork;
                do {
                    ResetProgressEventHandlerCopy = resetProgressEvent ;
                    ResetProgressEventHandler ResetProgressEventHandlerSwap = (ResetProgressEventHandler)System.Delegate.Combine( ResetProgressEventHandlerCopy,value);
                    ResetProgressEvenHandlerWork = Interlocked.CompareExchange<ResetProgressEventHandler>(ref this.resetProgressEvent,ResetProgressEventHandlerSwap , ResetProgressEventHandlerCopy );
                } while ( ResetProgressEvenHandlerWork != ResetProgressEventHandlerCopy ) ;
            }
            remove {
                ResetProgressEventHandler  ResetProgressEventHandlerCopy, ResetProgressEvenHandlerWork;
                do {
                    ResetProgressEventHandlerCopy = resetProgressEvent;
                    ResetProgressEventHandler ResetProgressEventHandlerSwap = (ResetProgressEventHandler)System.Delegate.Remove( ResetProgressEventHandlerCopy, value );
                    ResetProgressEvenHandlerWork = Interlocked.CompareExchange <ResetProgressEventHandler>(ref this.resetProgressEvent, ResetProgressEventHandlerSwap, ResetProgressEventHandlerCopy);
                } while ( ResetProgressEvenHandlerWork != ResetProgressEventHandlerCopy ) ;
                
            }
        }

        public ResetProgressEventHandler ResetProgressEvent {
            get { return resetProgressEvent; }
        }

        /// <summary>
        /// Same retry loop, over progressMessageEvent.
        /// </summary>
        public event ProgressMessageEventHandler ProgressMessage {
            add {
                ProgressMessageEventHandler ProgressMessageEventHandlerCopy, ProgressMessageEventHandlerWork;
                do {
                    ProgressMessageEventHandlerCopy = progressMessageEvent ;
                    ProgressMessageEventHandler ProgressMessageEventHandlerSwap = (ProgressMessageEventHandler)System.Delegate.Combine( ProgressMessageEventHandlerCopy, value );
                    ProgressMessageEventHandlerWork = Interlocked.CompareExchange<ProgressMessageEventHandler>(ref this.progressMessageEvent, ProgressMessageEventHandlerSwap, ProgressMessageEventHandlerCopy);
                } while ( ProgressMessageEventHandlerWork != ProgressMessageEventHandlerCopy );
            }
            remove {
                ProgressMessageEventHandler  ProgressMessageEventHandlerCopy, ProgressMessagEventHandlerWork;
                do {
                    ProgressMessageEventHandlerCopy = progressMessageEvent;
                    ProgressMessageEventHandler ProgressMessageEventHandlerSwap = (ProgressMessageEventHandler)System.Delegate.Remove( ProgressMessageEventHandlerCopy, value );
                    ProgressMessagEventHandlerWork = Interlocked.CompareExchange <ProgressMessageEventHandler>(ref this.progressMessageEvent, ProgressMessageEventHandlerSwap, ProgressMessageEventHandlerCopy);
                } while ( ProgressMessagEventHandlerWork != ProgressMessageEventHandlerCopy );
                
            }
        }

        public ProgressMessageEventHandler ProgressMessageEvent {
            get { return progressMessageEvent; }
        }

        /// <summary>
        /// Same loop, except that the backing field is raiseErrorDelegate, read through
        /// cRaiseErrorEvent.
        /// </summary>
        public event cRaiseErrorEventHandler cRaiseError {
            add {
                cRaiseErrorEventHandler cRaiseErrorEventHandlerCopy, cRaiseErrorEventHandlerWork;
                do {
                    cRaiseErrorEventHandlerCopy = cRaiseErrorEvent ;
                    cRaiseErrorEventHandler cRaiseErrorEventHandlerswap = (cRaiseErrorEventHandler)System.Delegate.Combine( cRaiseErrorEventHandlerCopy, value );
                    cRaiseErrorEventHandlerWork = Interlocked.CompareExchange<cRaiseErrorEventHandler>(ref this.raiseErrorDelegate, cRaiseErrorEventHandlerswap, cRaiseErrorEventHandlerCopy);
                } while ( cRaiseErrorEventHandlerWork != cRaiseErrorEventHandlerCopy );
            }
            remove {
                cRaiseErrorEventHandler cRaiseErrorEventHandlerCopy, cRaiseErrorEventHandlerWork;
                do {
                    cRaiseErrorEventHandlerCopy = cRaiseErrorEvent;
                    cRaiseErrorEventHandler cRaiseErrorEventHandlerswap = (cRaiseErrorEventHandler)System.Delegate.Remove( cRaiseErrorEventHandlerCopy, value );
                    cRaiseErrorEventHandlerWork = Interlocked.CompareExchange<cRaiseErrorEventHandler>(ref this.raiseErrorDelegate, cRaiseErrorEventHandlerswap, cRaiseErrorEventHandlerCopy);
                } while ( cRaiseErrorEventHandlerWork != cRaiseErrorEventHandlerCopy ) ;
                
            }
        }

        public cRaiseErrorEventHandler cRaiseErrorEvent {
            get { return raiseErrorDelegate; }
        }

        /// <summary>
        /// Written only through the compare-and-swap loops above; a plain read sees either the old
        /// or the new delegate, never a partial one.
        /// </summary>
        private ObjectCountEventHandler objectCountEvent;
        private ProgressPercentEventHandler progressPercentEvent;
        private ResetProgressEventHandler resetProgressEvent;
        private ProgressMessageEventHandler progressMessageEvent;
        private cRaiseErrorEventHandler raiseErrorDelegate;

        /// <summary>
        /// Created in the constructor with this object as its event source.
        /// </summary>
        public ScanEngine.BulkProcessing BulkProcessEngine;
    }
}
