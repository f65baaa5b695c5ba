/*
 * Supplies lazily created, per-thread objects for the computer, application, user, forms and
 * web-service groups, each reached through a static property on MyProject that asks a
 * ThreadSafeObjectProvider for its instance. The forms group keeps one default instance per form
 * type and builds a new one when the stored form is null or disposed, using a thread-static table
 * to stop a form from asking for itself while its constructor runs. Assigning null to a form
 * property disposes the stored form so the next read builds a new one. A small static helper reads
 * or writes the text of the first element in a sequence of XML elements.
 */
#pragma warning disable VBNET_NarrowingConversion_Object
#pragma warning disable VBNET_NarrowingConversion_Variable
#pragma warning disable VBNET_BC42321_Warning
#pragma warning disable VBNET_BC42321_Error
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using SAPatch.My;

namespace SAPatch.My {
    /// <summary>
    /// Adds no members of its own, so it behaves like the Computer base class; it exists so the
    /// provider has a concrete type with a public parameterless constructor.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer {
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer() {
        }
    }
}

namespace SAPatch.My {
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute(), global::Microsoft.VisualBasic.HideModuleNameAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
    internal sealed partial class MyProject {
        /// <summary>
        /// Each provider holds its value in a thread-static field, so these static fields do not
        /// share one object across threads; each thread gets its own Computer, Application, User,
        /// Forms and WebServices objects.
        /// </summary>
        private static readonly global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::SAPatch.My.MyComputer> m_ComputerObjectProvider = new global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::SAPatch.My.MyComputer>();
        private static readonly global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::SAPatch.My.MyApplication> m_AppObjectProvider = new global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::SAPatch.My.MyApplication>();
        private static readonly global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        private static global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::SAPatch.My.MyProject.MyForms> m_MyFormsObjectProvider = new global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::SAPatch.My.MyProject.MyForms>();
        private static readonly global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::SAPatch.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new global::SAPatch.My.MyProject.ThreadSafeObjectProvider<global::SAPatch.My.MyProject.MyWebServices>();

        [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::SAPatch.My.MyComputer Computer {
            get {
                // The first read on a thread constructs a MyComputer, and later reads on that
                // thread return the same object.
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::SAPatch.My.MyApplication Application {
            get {
                // A second thread reading this property gets a separate MyApplication, so state
                // set on one thread's instance is not seen by another.
                return m_AppObjectProvider.GetInstance;
            }
        }

        [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User {
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }

        [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static global::SAPatch.My.MyProject.MyForms Forms {
            get {
                // Because the MyForms container is per thread, the form instances it caches are
                // per thread too: a form created on one thread is not returned on another.
                return m_MyFormsObjectProvider.GetInstance;
            }
        }

        [global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static global::SAPatch.My.MyProject.MyWebServices WebServices {
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed partial class MyForms {
            /// <summary>
            /// Backing field for the cached form; null until the first read and reset to null only
            /// through the property setter.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public SAPatch.aboutForm m_aboutForm;

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms() {
            }

            /// <summary>
            /// Reading returns the cached form, or a fresh one if none exists yet or the cached one
            /// has been disposed, for example after the user closed it.
            /// </summary>
            public SAPatch.aboutForm aboutForm {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    m_aboutForm = Create__Instance__(m_aboutForm);
                    return m_aboutForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    // Assigning the same reference, including null when nothing is cached, returns
                    // at once, so Dispose is never called on a null field.
                    if (ReferenceEquals(value, m_aboutForm)) { return; }
                    // Only null may be assigned; any other form object is rejected, so the cache
                    // can only be filled by the getter.
                    if (value is object) { throw new global::System.ArgumentException("Property can only be set to Nothing"); }
                    // Disposes the cached form and clears the field, so the next read builds a new
                    // instance.
                    this.Dispose__Instance__(ref m_aboutForm);
                }
            }

            /// <summary>
            /// Returns the container type itself rather than calling object.GetType.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal global::System.Type GetType() {
                return typeof(MyForms);
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                // GetObjectValue returns a boxed value-type argument as a copy and other objects
                // unchanged, then base equality compares by reference.
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
            /// <summary>
            /// One table per thread records which form types are mid-construction on that thread;
            /// it is created on first need and reused afterwards.
            /// </summary>
            [global::System.ThreadStatic()]
            private static global::System.Collections.Hashtable m_FormBeingCreated;

            /// <summary>
            /// Returns the given form unchanged when it is live, otherwise constructs a new T while
            /// guarding against re-entry for the same type.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance) where T : global::System.Windows.Forms.Form, new() {
                if (Instance is null || Instance.IsDisposed) {
                    if (m_FormBeingCreated is object) {
                        // Example: if the aboutForm constructor itself reads the aboutForm
                        // property, that inner call finds the type already recorded here and
                        // throws instead of recursing without end.
                        if (m_FormBeingCreated.ContainsKey(typeof(T))) {
                            throw new global::System.InvalidOperationException("An error occurred creating the form. The form refers to itself while it is being created.");
                        }
                    } else {
                        m_FormBeingCreated = new global::System.Collections.Hashtable();
                    }
                    // Add would throw on a duplicate key, but the ContainsKey check above has
                    // already turned that case into the clearer InvalidOperationException.
                    m_FormBeingCreated.Add(typeof(T), null);
                    try {
                        return new T();
                    } finally {
                        // Runs even when the constructor throws, so a failed creation does not
                        // leave the type marked and block every later attempt on this thread.
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                // A live, undisposed form is handed back as is, so repeated reads return the same
                // window.
                return Instance;
            }

            /// <summary>
            /// Callers reach this only when the field holds a form, because the setter returns
            /// early when both the value and the field are null.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) where T : global::System.Windows.Forms.Form {
                instance.Dispose();
                // Clearing the caller's field through the ref parameter is what makes the next
                // getter call build a new form.
                instance = null;
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public SAPatch.main m_main;

            public SAPatch.main main {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    // Same lazy pattern as aboutForm: a closed and disposed main form is replaced
                    // by a new one on the next read.
                    m_main = Create__Instance__(m_main);
                    return m_main;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if (ReferenceEquals(value, m_main)) { return; }
                    // As with the other forms, only null is accepted, and it disposes the current
                    // main form.
                    if (value is object) { throw new global::System.ArgumentException("Property can only be set to Nothing"); }
                    this.Dispose__Instance__(ref m_main);
                }
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public SAPatch.toolsForm m_toolsForm;

            public SAPatch.toolsForm toolsForm {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    // Lazily creates or reuses the tools form in the same way as the other form
                    // properties.
                    m_toolsForm = Create__Instance__(m_toolsForm);
                    return m_toolsForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if (ReferenceEquals(value, m_toolsForm)) { return; }
                    if (value is object) { throw new global::System.ArgumentException("Property can only be set to Nothing"); }
                    // Disposes the tools form and empties its field so a later read makes a new
                    // one.
                    this.Dispose__Instance__(ref m_toolsForm);
                }
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public SAPatch.verifyForm m_verifyForm;

            public SAPatch.verifyForm verifyForm {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    // Lazily creates or reuses the verify form in the same way as the other form
                    // properties.
                    m_verifyForm = Create__Instance__(m_verifyForm);
                    return m_verifyForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if (ReferenceEquals(value, m_verifyForm)) { return; }
                    if (value is object) { throw new global::System.ArgumentException("Property can only be set to Nothing"); }
                    // Disposes the verify form and empties its field so a later read makes a new
                    // one.
                    this.Dispose__Instance__(ref m_verifyForm);
                }
            }
        }

        /// <summary>
        /// Holds no web-service properties of its own; its creation and disposal helpers are
        /// simpler than the form versions because there is no disposed state to check and no
        /// re-entry guard.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices {
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal global::System.Type GetType() {
                return typeof(MyWebServices);
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }

            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new() {
                // Only a null reference triggers construction; unlike the form helper there is no
                // IsDisposed check, so any non-null instance is reused.
                if (instance is null) {
                    return new T();
                } else {
                    return instance;
                }
            }

            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) {
                // Only drops the reference to the default value; the object is not disposed here.
                instance = default;
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices() {
            }
        }

        /// <summary>
        /// Each closed type, such as ThreadSafeObjectProvider&lt;MyComputer&gt;, has its own static
        /// field, and ThreadStatic splits that field further per thread, so no lock is needed.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new() {
            /// <summary>
            /// Per-thread storage: its value starts as the default on every thread, so each thread
            /// builds its own instance on first use.
            /// </summary>
            [global::System.ThreadStatic()]
            private static T m_ThreadStaticValue;

            internal T GetInstance {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    // Example: thread A reads GetInstance twice and gets one object; thread B then
                    // reads it, finds its own slot empty and gets a different object.
                    if (m_ThreadStaticValue is null) {
                        m_ThreadStaticValue = new T();
                    }

                    return m_ThreadStaticValue;
                }
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() {
            }
        }
    }
}

namespace SAPatch.My {

    /// <summary>
    /// Static-only helper for LINQ to XML element sequences.
    /// </summary>
    [
        global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never),
        global::System.Diagnostics.DebuggerNonUserCodeAttribute(),
        global::Microsoft.VisualBasic.Embedded()
    ]
    internal sealed class InternalXmlHelper {
        /// <summary>
        /// The private constructor prevents instances, since every member is static.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private InternalXmlHelper() {
        }
        /// <summary>
        /// SpecialName with the get_ and set_ prefixes gives these static methods property accessor
        /// naming.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public static string get_Value(global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> source) {
            // The using block disposes the enumerator even though the loop returns on its first
            // pass.
            using (global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement> enumerator = source.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    // Only the first element is read: for a sequence of three elements this
                    // returns the first one's text and ignores the rest.
                    return enumerator.Current.Value;
                }
            }
            // An empty sequence yields null rather than an empty string or an exception.
            return null;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public static void set_Value(global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> source, string value) {
            using (global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement> enumerator = source.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    // Writes the value into the first element only; later elements are left
                    // unchanged.
                    enumerator.Current.Value = value;
                    // Returns after the first write, so with an empty sequence the method finishes
                    // without changing anything.
                    return;
                }
            }
        }
    }
}
