/*
 * Feeds a RecyclerView with client rows, each a name and numeric id, and routes a tap on any row
 * back to the callback given at construction. SetClients replaces the whole list and triggers a
 * full redraw.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Jalvenex.LegacyUI.Droid.Client
{
    internal class ClientsListAdapter : RecyclerView.Adapter
    {
        List<(string name, long id)> clients;
        readonly Action<(string name, long id)> clientSelected;

        public ClientsListAdapter(Action<(string name, long id)> clientSelected)
        {
            this.clientSelected = clientSelected;
        }
        /// <summary>
        /// Reports zero rows until SetClients has supplied a list, so the view can bind before any
        /// data arrives.
        /// </summary>
        public override int ItemCount => clients?.Count ?? 0;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(R.Layout.common_text_only_item, parent, false);
            return new ClientsListItemHolder(itemView) { ItemSelected = clientSelected };
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is ClientsListItemHolder itemHolder)
                itemHolder.Setup(clients[position]);
        }

        public void SetClients(List<(string name, long id)> clients)
        {
            this.clients = clients;
            // Rebinds every row. The adapter keeps the caller's list reference, so later edits to
            // that list appear only after another notify.
            NotifyDataSetChanged();
        }
    }
}
