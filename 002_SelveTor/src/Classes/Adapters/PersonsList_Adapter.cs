/*
 * Shows person search results from the web service as rows of mobile number, family name and first
 * name, inflating a row only when no recycled view is given. The list is copied at construction,
 * and the typed indexer is the way to reach a person by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SelveTor;
using SelveTor.WebService;
using SelveTor.PersonPart;


namespace SelveTor.Classes.Adapters
{
    internal class PersonsList_AdapterViewHolder : Java.Lang.Object
    {

    }

    class PersonsList_Adapter : BaseAdapter<PersonSearchResult>
    {
        List<PersonSearchResult> lstList;
        DialogFragment context;

        public PersonsList_Adapter(DialogFragment context, IEnumerable<PersonSearchResult> _list)
            : base()
        {
            this.context = context;
            // ToList gives the adapter its own list, so later changes to the source do not reach
            // it.
            lstList = _list.ToList();
        }

        /// <summary>
        /// Returns the position itself, converted to a Java object, rather than the person. Callers
        /// that want the PersonSearchResult use the indexer.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        /// <summary>
        /// Ids are simply positions, so they shift when the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            PersonSearchResult item = lstList[position];

            if (convertView == null)
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ctrl_PersonsList, parent, false);
            else
                view = convertView;

            TextView lblPhone = view.FindViewById<TextView>(Resource.Id.lblPhone_PersonForSell);
            TextView lblFamily = view.FindViewById<TextView>(Resource.Id.lblFamily_PersonForSell);
            TextView lblName = view.FindViewById<TextView>(Resource.Id.lblName_PersonForSell);


            // Fonts are set before the text, and all three labels use FontName 0 and FontStyle 0.
            List<ControlsForFont> lstControlFont = new List<ControlsForFont>();
            lstControlFont.Add(new ControlsForFont() { Control = lblPhone, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = lblFamily, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = lblName, FontName = 0, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lstControlFont);

            lblPhone.Text = item.Mobile;
            lblFamily.Text = item.Family;
            lblName.Text = item.Name;

            return view;
        }

        public override int Count
        {
            get
            {
                return lstList.Count;
            }
        }

        /// <summary>
        /// Typed access to a result by position; an index outside the list throws.
        /// </summary>
        public override SelveTor.WebService.PersonSearchResult this[int index]
        {
            get
            {
                return lstList[index];
            }
        }
    }
}
