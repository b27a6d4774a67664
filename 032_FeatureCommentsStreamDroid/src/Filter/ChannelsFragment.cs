/*
 * Lists channels for the filter screen. The view model is resolved once the view exists. Each
 * resume loads the channels off the main thread and installs a fresh ChannelsAdapter on the
 * recycler. The subscription goes into a CompositeDisposable that is cleared on pause, so a load
 * still running when the fragment pauses has its result dropped.
 */
using System;
using System.Reactive.Disposables;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Jalvenex.Core.Utils;
using Feature.CommentsStream.Filter.ViewModels;
using Feature.CommentsStream.Integration;
using System.Reactive.Linq;

namespace Feature.CommentsStream.Droid.Filter
{
    public class ChannelsFragment : Fragment
    {
        /// <summary>
        /// OnPause calls Clear rather than Dispose, so the bag stays usable for the next OnResume.
        /// </summary>
        private readonly CompositeDisposable disposables = new CompositeDisposable();

        private ChannelsViewModel viewModel;
        private RecyclerView recyclerView;

        /// <summary>
        /// Android recreates fragments through a public no-argument constructor.
        /// </summary>
        public ChannelsFragment() { }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.channels_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // OnResume uses this view model and the recycler, so both must be set here first.
            viewModel = CommentStreamIntegrator.Instance.Resolve<ChannelsViewModel>();

            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.cs_channels_recycler_view);

            var layoutManager = new LinearLayoutManager(Activity);
            recyclerView.SetLayoutManager(layoutManager);
        }

        public override void OnResume()
        {
            base.OnResume();

            // Load runs on the background scheduler and its result is delivered on the main
            // scheduler, because setting the adapter touches views; each resume replaces the
            // adapter with a new one over the freshly loaded list.
            viewModel.Load()
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(channels =>
                {
                    recyclerView.SetAdapter(new ChannelsAdapter(channels));
                })
                .DisposedBy(disposables);
        }

        public override void OnPause()
        {
            base.OnPause();
            disposables.Clear();
        }
    }
}
