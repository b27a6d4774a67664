/*
 * Wraps the Java class TabInfos and its nested Companion, whose ForTab method maps a shared
 * MainTab value to the TabInfo object for that tab. TabInfos itself can be built with no arguments
 * but exposes no other Java members here. The lookup is an instance method of Companion, so
 * callers need a Companion wrapper to reach it. The result comes back as ITabInfo, wrapped by
 * GetObject according to the returned object's class. The nested WhenMappings class exposes only
 * its wrapping constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Syravex.Jalvenex_shared.Maintabs.Domain;

namespace Com.Syravex.Dakshaandroid.Tabs.Info
{
    [Register("com/syravex/dakshaandroid/tabs/info/TabInfos", DoNotGenerateAcw = true)]
    public sealed class TabInfos : Java.Lang.Object
    {
        /// <summary>
        /// Cache for the outer class; each nested class below declares its own cache under its own
        /// JNI name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/dakshaandroid/tabs/info/TabInfos", typeof(TabInfos));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal TabInfos(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TabInfos() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already attached, so no duplicate is created.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "()V";
            // Allocates the Java object, binds its reference to this peer, then runs the
            // no-argument constructor, in that order.
            var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// Peer for the nested Java class, whose name is joined to the outer class with a dollar
        /// sign.
        /// </summary>
        [Register("com/syravex/dakshaandroid/tabs/info/TabInfos$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// Hides the outer _members, so lookups in this class resolve against the Companion
            /// class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/dakshaandroid/tabs/info/TabInfos$Companion", typeof(Companion));

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The marker parameter only gives this constructor a distinct signature; a null marker
            /// is passed to Java as a null reference.
            /// </summary>
            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null marker becomes a Java null instead of causing a .NET error.
                    args[0] = new JniArgumentValue(_constructor_marker?.Handle ?? IntPtr.Zero);
                    var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                    // The finish step needs this peer's handle, so SetHandle must come first.
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    // Keeps the marker wrapper, and the handle passed to Java, alive until
                    // construction has finished.
                    GC.KeepAlive(_constructor_marker);
                }
            }

            /// <summary>
            /// Maps a MainTab to the TabInfo object that describes that tab.
            /// </summary>
            [Register("forTab", "(Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;)Lcom/syravex/dakshaandroid/tabs/info/TabInfo;", "")]
            public unsafe ITabInfo ForTab(MainTab tab)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null tab is forwarded to Java as a null reference.
                    args[0] = new JniArgumentValue(tab?.Handle ?? IntPtr.Zero);
                    // A nonvirtual call invokes exactly Companion's forTab and skips any override
                    // lookup.
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("forTab.(Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;)Lcom/syravex/dakshaandroid/tabs/info/TabInfo;", this, args);
                    // GetObject takes over the returned local reference and wraps it as ITabInfo;
                    // a null Java result yields null.
                    return GetObject<ITabInfo>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps the tab wrapper alive so that its handle stays valid during the Java
                    // call.
                    GC.KeepAlive(tab);
                }
            }

            /// <summary>
            /// Peer for a further nested Java class; only its wrapping constructor is exposed.
            /// </summary>
            [Register("com/syravex/dakshaandroid/tabs/info/TabInfos$Companion$WhenMappings", DoNotGenerateAcw = true)]
            public sealed class WhenMappings : Java.Lang.Object
            {
                static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/dakshaandroid/tabs/info/TabInfos$Companion$WhenMappings", typeof(WhenMappings));

                internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers => _members;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// Lets the runtime wrap an existing instance of the nested class, taking or
                /// leaving ownership according to transfer.
                /// </summary>
                internal WhenMappings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }
            }
        }
    }
}
