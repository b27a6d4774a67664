/*
 * Declares the Java main-tabs contract: PermittedTabs takes a list of workgroup permissions and
 * returns a list of MainTab values, and both lists appear in .NET as IList.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Maintabs.Domain
{
    [Register("com/syravex/jalvenex_shared/maintabs/domain/MainTabsManager", "", "Com.Syravex.Jalvenex_shared.Maintabs.Domain.IMainTabsManagerInvoker")]
    public interface IMainTabsManager : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The JNI signature takes and returns a raw java.util.List, so the Java side does not
        /// check element types.
        /// </summary>
        [Register("permittedTabs", "(Ljava/util/List;)Ljava/util/List;", "GetPermittedTabs_Ljava_util_List_Handler:Com.Syravex.Jalvenex_shared.Maintabs.Domain.IMainTabsManagerInvoker, JalvenexSharedKotlinAndroidBinding")]
        IList<MainTab> PermittedTabs(IList<Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission> permissions);
    }
}
