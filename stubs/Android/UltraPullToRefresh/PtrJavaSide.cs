// Stand-in for the Java side of the pull-to-refresh library that 035's binding calls (registered by
// JNI class name when this assembly loads). PtrFrameLayout keeps the handler given to setPtrHandler
// and the header view, and is refreshing from a started refresh until refreshComplete (isRefreshing);
// the look and timing setters are accepted. A person's pull on the layout (Launcher.Pull) asks the
// handler's checkCanDoRefresh with the layout, its content (the child that is not the header) and the
// header; when it agrees the layout starts refreshing and calls the handler's onRefreshBegin. Java
// reaches the app's handler (a C# class) through the method registered under the Java name.
// PtrDefaultHandler.checkContentCanBePulledDown: the content can be pulled down when it cannot scroll
// up (it is not scrolled: a list here shows every row, so its scroll offset tells).
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace UltraPullToRefresh
{
    internal static class PtrJavaSide
    {
        sealed class Frame
        {
            public object? Handler;
            public View? Header;
            public bool Refreshing;
        }

        static readonly ConditionalWeakTable<object, Frame> frames = new();

        [ModuleInitializer]
        internal static void Register()
        {
            JavaSide.Register("in/srain/cube/views/ptr/PtrFrameLayout", HandleFrame);
            JavaSide.Register("in/dormetra/cube/views/ptr/PtrDefaultHandler", call =>
                call.Name == "checkContentCanBePulledDown" && call.Arguments[1] is View content
                    ? content.ScrollY <= 0 && !content.CanScrollVertically(-1) : null);
        }

        static object? HandleFrame(JavaCall call)
        {
            if (call.Target == null) return null;
            var frame = frames.GetValue(call.Target, _ => new Frame());
            switch (call.Name) {
            case "setPtrHandler": frame.Handler = call.Arguments[0]; break;
            case "setHeaderView": frame.Header = call.Arguments[0] as View; break;
            case "isRefreshing": return frame.Refreshing;
            case "refreshComplete": frame.Refreshing = false; break;
            }
            return null;
        }

        /// <summary>A pull on the view; false when it is no pull-to-refresh layout.</summary>
        internal static bool Pull(View view)
        {
            if (!frames.TryGetValue(view, out var frame)) return false;
            var content = Enumerable.Range(0, ((ViewGroup)view).ChildCount).Select(((ViewGroup)view).GetChildAt).FirstOrDefault(c => c != frame.Header);
            if (frame.Handler == null || frame.Refreshing || content == null) return true;
            if (CallHandler(frame.Handler, "checkCanDoRefresh", view, content, frame.Header) is not true) return true;
            frame.Refreshing = true;
            CallHandler(frame.Handler, "onRefreshBegin", view);
            return true;
        }

        static object? CallHandler(object handler, string javaName, params object?[] args)
        {
            var type = handler.GetType();
            foreach (var i in type.GetInterfaces()) {
                var map = type.GetInterfaceMap(i);
                for (int k = 0; k < map.InterfaceMethods.Length; k++)
                    if (map.InterfaceMethods[k].GetCustomAttribute<RegisterAttribute>()?.Name == javaName)
                        return map.TargetMethods[k].Invoke(handler, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            return null;
        }
    }
}
