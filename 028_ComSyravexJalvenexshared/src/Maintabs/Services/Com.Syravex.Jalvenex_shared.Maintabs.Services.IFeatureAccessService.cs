/*
 * Declares a Java feature-access contract with two checks, each taking the same permission list
 * and returning a Java boolean.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Maintabs.Services
{
    [Register("com/syravex/jalvenex_shared/maintabs/services/FeatureAccessService", "", "Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessServiceInvoker")]
    public interface IFeatureAccessService : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Both checks share the JNI signature (Ljava/util/List;)Z and differ only by Java method
        /// name, so the name in Register decides which Java method runs.
        /// </summary>
        [Register("hasCaseAccess", "(Ljava/util/List;)Z", "GetHasCaseAccess_Ljava_util_List_Handler:Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        bool HasCaseAccess(IList<Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission> applicationPermissions);

        [Register("hasCommentStreamAccess", "(Ljava/util/List;)Z", "GetHasCommentStreamAccess_Ljava_util_List_Handler:Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        bool HasCommentStreamAccess(IList<Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission> applicationPermissions);
    }
}
