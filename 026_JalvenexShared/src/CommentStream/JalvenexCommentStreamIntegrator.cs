/*
 * Adapts the comment stream feature to this app: its main and background schedulers come from
 * DependencyInjector, relative date text from DateUtil, service lookup from the Dependency
 * container, and its offline and unreachable-network messages from Strings.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using Autofac.Core;
using Feature.CommentsStream.Integration;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Utils;
using Autofac;

namespace Jalvenex.Shared.CommentStream;

public class JalvenexCommentStreamIntegrator : CommentStreamIntegrator
{
    public override IScheduler MainScheduler => DependencyInjector.MainScheduler;
    public override IScheduler BackgroundScheduler => DependencyInjector.BackgroundScheduler;

    public override string ToRelativeString(DateTime date)
    {
        return DateUtil.ToRelativeString(date);
    }

    public override T Resolve<T>(IEnumerable<Parameter> parameters = null)
    {
        // Passes any Autofac parameters through unchanged.
        return Dependency.Resolve<T>(parameters);
    }

    public override string offline_error_message => Strings.offline_error_message;

    public override string network_unreachable => Strings.NetworkUnreachable;
}
