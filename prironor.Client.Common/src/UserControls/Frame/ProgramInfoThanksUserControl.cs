/*
 * Fills a multiline text box with a fixed thank-you paragraph, followed by one line per volunteer
 * and a closing line. InitializeStart configures the box and calls LoadNames, which fills
 * _nameList. ShowThanks reads that list to build the text, so it must run after InitializeStart;
 * before that, _nameList is still null and the loop throws. Calling ShowThanks again rebuilds and
 * replaces the whole text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using prironor.Shared.Services;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.UserControls.Frame
{
   public partial class ProgramInfoThanksUserControl : MtUserControlBase
   {
      public ProgramInfoThanksUserControl()
      {
         this.InitializeComponent();

         this.SetTransparentBackground();
      }

      /// <summary>
      /// Returns Ok unconditionally, since none of these steps reports an error result.
      /// </summary>
      protected override IResult InitializeStart(object[] args)
      {
         this.tbThanks.TextAlign = HorizontalAlignment.Center;
         this.tbThanks.Multiline = true;
         // With word wrap off, each name stays on a single line; lines wider than the box scroll
         // horizontally instead, and the designer keeps that scroll bar always shown.
         this.tbThanks.WordWrap = false;

         this.LoadNames();

         return new Ok();
      }

      public void ShowThanks()
      {
         // The intro carries its own Environment.NewLine breaks and ends with two of them, leaving
         // one blank line before the first name. The application name is read from
         // ApplicationService on each call.
         StringBuilder sb = new StringBuilder("Example Software Group would like to extend a special thank you to the" +
            Environment.NewLine + "following people. Each of them has volunteered their time to help test" +
            Environment.NewLine + " the software, make suggestions, and participate in a way that has " +
            Environment.NewLine + "helped make " + ApplicationService.ApplicationName + " a better product." +
            Environment.NewLine + Environment.NewLine);

         // Names are appended in list order, each followed by a line terminator, with no sorting
         // or filtering.
         foreach (string name in _nameList)
         {
            sb.AppendLine(name);
         }

         // AppendLine with an empty string adds just a line break, giving a blank line between the
         // last name and the closing line.
         sb.AppendLine(string.Empty);
         sb.AppendLine("Thank You All!");

         // Assigning Text replaces whatever the box held, so repeated calls do not accumulate
         // copies.
         this.tbThanks.Text = sb.ToString();
      }

      private void LoadNames()
      {
         // The null check builds the list once per control instance; a later InitializeStart keeps
         // the list already built.
         if (_nameList != null)
         {
            return;
         }

         // ShowThanks prints these entries verbatim, so their order here is the order on screen.
         _nameList = new List<string>()
         {
            "Volunteer 01 - Sample Town 01",
            "Volunteer 02 - Sample Town 02",
            "Volunteer 03 - Sample Town 03",
            "Volunteer 04 - Sample Town 04",
            "Volunteer 05 - Sample Town 05",
            "Volunteer 06 - Sample Town 06",
            "Volunteer 07 - Sample Town 07",
            "Volunteer 08 - Sample Town 08",
            "Volunteer 09 - Sample Town 09",
            "Volunteer 10 - Sample Town 10",
            "Volunteer 11 - Sample Town 11",
            "Volunteer 12 - Sample Town 12",
            "Volunteer 13 - Sample Town 13",
            "Volunteer 14 - Sample Town 14",
            "Volunteer 15 - Sample Town 15",
            "Volunteer 16 - Sample Town 16",
            "Volunteer 17 - Sample Town 17",
            "Volunteer 18 - Sample Town 18",
            "Volunteer 19 - Sample Town 19",
            "Volunteer 20 - Sample Town 20",
            "Volunteer 21 - Sample Town 21",
            "Volunteer 22 - Sample Town 22",
            "Volunteer 23 - Sample Town 23",
            "Volunteer 24 - Sample Town 24",
            "Volunteer 25 - Sample Town 25",
            "Volunteer 26 - Sample Town 26",
            "Volunteer 27 - Sample Town 27",
            "Volunteer 28 - Sample Town 28",
            "Volunteer 29 - Sample Town 29",
            "Volunteer 30 - Sample Town 30",
            "Volunteer 31 - Sample Town 31",
            "Volunteer 32 - Sample Town 32",
            "Volunteer 33 - Sample Town 33",
            "Volunteer 34 - Sample Town 34",
            "Volunteer 35 - Sample Town 35",
            "Volunteer 36 - Sample Town 36",
            "Volunteer 37 - Sample Town 37",
            "Volunteer 38 - Sample Town 38",
            "Volunteer 39 - Sample Town 39",
            "Volunteer 40 - Sample Town 40",
            "Volunteer 41 - Sample Town 41",
            "Volunteer 42 - Sample Town 42",
            "Volunteer 43 - Sample Town 43",
            "Volunteer 44 - Sample Town 44",
            "Volunteer 45 - Sample Town 45",
            "Volunteer 46 - Sample Town 46",
            "Volunteer 47 - Sample Town 47",
            "Volunteer 48 - Sample Town 48",
            "Volunteer 49 - Sample Town 49",
            "Volunteer 50 - Sample Town 50",
            "Volunteer 51 - Sample Town 51",
            "Volunteer 49 - Sample Town 49",
            "Volunteer 52 - Sample Town 52",
            "Volunteer 53 - Sample Town 53",
            "Volunteer 54 - Sample Town 54",
            "Volunteer 55 - Sample Town 55",
            "Volunteer 56 - Sample Town 56",
            "Volunteer 57 - Sample Town 57",
            "Volunteer 58 - Sample Town 58",
            "Volunteer 59 - Sample Town 59",
            "Volunteer 60 - Sample Town 60",
            "Volunteer 61 - Sample Town 61",
            "Volunteer 61 - Sample Town 62",
            "Volunteer 63 - Sample Town 63",
            "Volunteer 64 - Sample Town 64",
            "Volunteer 65 - Sample Town 65"
         };
      }

   }
}
