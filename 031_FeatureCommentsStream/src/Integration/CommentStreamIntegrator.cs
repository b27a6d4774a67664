/*
 * Abstract hook through which the comments-stream code reaches its host: UI and background
 * schedulers, two message strings, relative date formatting and Autofac dependency resolution.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using Autofac.Core;

namespace Feature.CommentsStream.Integration
{
    public abstract class CommentStreamIntegrator
    {
        public abstract IScheduler MainScheduler {get;}
        public abstract IScheduler BackgroundScheduler { get; }
        public abstract string offline_error_message { get; }
        public abstract string network_unreachable { get; }
        public abstract string ToRelativeString(DateTime date);
        public abstract T Resolve<T>(IEnumerable<Parameter>? parameters = null);

        /// <summary>
        /// Static and settable with no default, so it reads null until the host assigns an
        /// implementation.
        /// </summary>
        public static CommentStreamIntegrator Instance { get; set; }
    }
}
