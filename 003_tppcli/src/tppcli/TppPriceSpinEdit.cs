/*
 * Price-entry editor built on a DevExpress ButtonEdit. Its repository item supplies the code and
 * kind getters and raises the plus, minus and spin events. Each event moves the price one tick up
 * or down through NominalPrice. An empty or zero field is filled with the current price from the
 * real-time data manager instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Weldaro;
using RealTimeData = Weldaro.RealTimeData;

namespace tppcli
{
    public class TppPriceSpinEdit : ButtonEdit
    {
        /// <summary>
        /// Registers the repository item once per type, before any instance is created.
        /// </summary>
        static TppPriceSpinEdit()
        {
            RepositoryItemTppPriceSpinEdit.Register();
        }

        public TppPriceSpinEdit()
            : base()
        {
            // The handlers receive the repository item, so PriceSpin reads the code and kinds from
            // the item that raised the event.
            this.Properties.MinusSmallButtonEventHandler += MinusSmallButtonEvent;
            this.Properties.PlusSmallButtonEventHandler += PlusSmallButtonEvent;
            this.Properties.MySpin += MySpinEvent;

        }

        bool AlreadySpined = false;
        public void PriceSpin(RepositoryItemTppPriceSpinEdit rep, bool up = true)
        {
            string code = rep.CodeGetter();

            decimal value = this.Text.ToDecimal();
            // A zero value, which includes an empty field, is not stepped. The current price is
            // fetched instead, and only when a code is set.
            if (value == 0)
            {

                Weldaro.RealTimeData.RealTimeItem r = new Weldaro.RealTimeData.RealTimeItem();
                r.itemKind = rep.ItemKindGetter();
                r.futureKind = rep.FutureKindGetter();
                r.Code = rep.CodeGetter();
                if (r.Code != "")
                {
                    this.Text = RealTimeData.RealTimeDataManager.GetInstance().GetDataOne(r, Weldaro.RealTimeData.Element.現在値);
                }
            }
            else
            {
                NominalPrice.PlusMinus order = up ? NominalPrice.PlusMinus.Plus : NominalPrice.PlusMinus.Minus;

                // The tick size depends on the price together with the code, item kind and futures
                // kind, and the option asks for the adjacent price above or below.
                decimal new_value = NominalPrice.GetInstance().GetNominalPrice(value, order, code, rep.ItemKindGetter(), rep.FutureKindGetter(), NominalPrice.GetNominalPriceResultOptions.IncreasedOrDecreasedPrice);
                this.Text = new_value.ToString();
            }

            // The whole text is selected so that typing replaces the new price.
            SelectAll();
        }
        private void MinusSmallButtonEvent(object sender, RepositoryItemTppPriceSpinEdit rep, EventArgs e)
        {
            PriceSpin(rep, false);
        }
        private void PlusSmallButtonEvent(object sender, RepositoryItemTppPriceSpinEdit rep, EventArgs e)
        {
            PriceSpin(rep, true);
        }
        public void MySpinEvent(object sender, RepositoryItemTppPriceSpinEdit rep, SpinEventArgs e)
        {
            PriceSpin(rep, e.IsSpinUp);
            // Marking the spin as handled keeps the base editor from applying its own spin on top
            // of the tick step.
            e.Handled = true;
        }
        public override string EditorTypeName { get { return "TppPriceSpinEdit"; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTppPriceSpinEdit Properties
        {
            // Returns null if the base properties are not a RepositoryItemTppPriceSpinEdit.
            get { return base.Properties as RepositoryItemTppPriceSpinEdit; }
        }





        /// <summary>
        /// When the text has no decimal point, the whole text is selected.
        /// </summary>
        void TextSelect()
        {
            var m = System.Text.RegularExpressions.Regex.Match(this.Text, @".*(\..*)");
            if (m.Success)
            {
                var length = m.Groups[1].ToString().Length;
            }
            else
            {
                this.SelectAll();
            }
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }




        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // AlreadySpined is reset on leave. It is set again when focus arrives with no mouse
            // button down, or on a mouse-up with no selection.
            AlreadySpined = false;
            base.OnLeave(e);

        }

        /// <summary>
        /// Clearing the text makes the next spin load the current price, because an empty field
        /// reads as zero.
        /// </summary>
        public virtual void OnClear(EventArgs e)
        {
            this.Text = "";
        }



        protected override void OnGotFocus(EventArgs e)
        {
            if ((Control.MouseButtons == System.Windows.Forms.MouseButtons.None))
            {
                AlreadySpined = true;
            }
            base.OnGotFocus(e);

        }
        protected override void OnMouseUp(MouseEventArgs e)
        {

            if (!AlreadySpined)
            {
                if (this.SelectionLength == 0)
                {
                    AlreadySpined = true;

                }
            }


            base.OnMouseUp(e);

        }

        protected override void OnClickButton(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo)
        {
            base.OnClickButton(buttonInfo);
        }

        protected override void OnSpin(SpinEventArgs e)
        {
            base.OnSpin(e);
        }


    }
}
