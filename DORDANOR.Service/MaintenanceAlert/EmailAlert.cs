/*
 * Sends one reminder email listing a user's due equipment maintenances. The same content goes in
 * twice, as a plain-text view and as an HTML table view, so the mail client can show whichever it
 * supports. Both builders walk the maintenances in the same order and number the items from 1.
 * They read equipment, location, station and maintenance type through each record's navigation
 * properties.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text;
using DORDANOR.Domain;

namespace DORDANOR.Service.MaintenanceAlert
{
    public class EmailAlert : IMaintenanceAlert
    {
        public void Send(ReminderUser user, IEnumerable<EquipmentMaintenance> maintenances)
        {
            // The message and the client are both disposed when sending finishes or throws. An
            // SMTP failure still propagates to the caller.
            using (MailMessage message = new MailMessage())
            using (SmtpClient client = new SmtpClient())
            {
            message.Subject = "Equipment Maintenance Reminder";
            // The only recipient is the user's Email. MailMessage rejects an empty or malformed
            // address by throwing before anything is sent.
            message.To.Add(user.Email);

            // The plain-text view is added first. Mail clients generally show the last alternative
            // they support, so HTML-capable clients show the HTML view.
            AlternateView plainText = getPlainTextView(maintenances);
            message.AlternateViews.Add(plainText);

            AlternateView html = getHtmlView(maintenances);
            message.AlternateViews.Add(html);

            // SMTP host, port and credentials come from the application's mail settings in config,
            // since none are set here. Disposing the message also disposes its alternate views.
            client.Send(message);
            }
        }

        private static AlternateView getPlainTextView(IEnumerable<EquipmentMaintenance> maintenances)
        {
            StringBuilder body = new StringBuilder();
            // Item headings count up from 1 in enumeration order, so the third maintenance is
            // headed ITEM 3.
            int seq = 1;
            foreach (var m in maintenances)
            {
            // A null Station prints as an empty value. Equipment, Location and
            // EquipmentMaintenanceType are read without a null check. A blank line separates each
            // item from the next.
            body.AppendFormat("ITEM {0}", seq).AppendLine()
                .AppendFormat("==========").AppendLine()
                .AppendFormat("Equipment ID : {0}", m.EquipmentID).AppendLine()
                .AppendFormat("Equipment Name : {0}", m.Equipment.EquipmentName).AppendLine()
                .AppendFormat("Due Date : {0}", m.NextMaintainDate.ToString("dd-MMM-yyyy")).AppendLine()
                .AppendFormat("Last Maintained At : {0}", m.LastMaintainDate.ToString("dd-MMM-yyyy")).AppendLine()
                .AppendFormat("Maintenance : {0}", m.EquipmentMaintenanceType.TypeName).AppendLine()
                .AppendFormat("Period (Days) : {0}", m.DaysToExpire).AppendLine()
                .AppendFormat("Location : {0}", m.Equipment.Location.LocationName).AppendLine()
                .AppendFormat("Station : {0}", m.Equipment.Station == null ? string.Empty : m.Equipment.Station.StationName).AppendLine()
                .AppendFormat("Message : {0}", m.ReminderMessage).AppendLine().AppendLine();
                seq++;
            }

            // The footer is written even when no maintenances are passed, and then it is the whole
            // body.
            body.AppendLine("This is a system generated email, please do not reply to this email.");

            return AlternateView.CreateAlternateViewFromString(body.ToString(), null, "text/plain");
        }

        private static AlternateView getHtmlView(IEnumerable<EquipmentMaintenance> maintenances)
        {
            StringBuilder body = new StringBuilder();
            // The inline styles give Tahoma text, underlined item headers, bold right-aligned
            // labels and a small italic footer.
            body.Append(@"<html><head><style type=""text/css"">");
            body.Append("body {font-family: Tahoma;}");
            body.Append("th {text-decoration: underline;}");
            body.Append("td {font-size: .8em; padding: 5px;}");
            body.Append("td.label {font-weight: bold; text-align: right;}");
            body.Append("p {font-style: italic; font-size: .8em;}");
            body.Append("</style></head>");
            body.Append("<body><table>");

            int seq = 1;
            foreach (var m in maintenances)
            {
                // Each maintenance becomes a header row spanning both columns, then nine
                // label/value rows in the same order as the plain-text view, then an empty 30px
                // row that acts as a spacer.
                body.AppendFormat(@"<tr><th colspan=""2"">ITEM {0}</th></tr>", seq)
                    .AppendFormat(@"<tr><td class=""label"">Equipment ID</td><td>{0}</td></tr>", m.EquipmentID)
                    .AppendFormat(@"<tr><td class=""label"">Equipment Name</td><td>{0}</td></tr>", m.Equipment.EquipmentName)
                    .AppendFormat(@"<tr><td class=""label"">Due Date</td><td>{0}</td></tr>", m.NextMaintainDate.ToString("dd-MMM-yyyy"))
                    .AppendFormat(@"<tr><td class=""label"">Last Maintained At</td><td>{0}</td></tr>", m.LastMaintainDate.ToString("dd-MMM-yyyy"))
                    .AppendFormat(@"<tr><td class=""label"">Maintenance</td><td>{0}</td></tr>", m.EquipmentMaintenanceType.TypeName)
                    .AppendFormat(@"<tr><td class=""label"">Period (Days)</td><td>{0}</td></tr>", m.DaysToExpire)
                    .AppendFormat(@"<tr><td class=""label"">Location</td><td>{0}</td></tr>", m.Equipment.Location.LocationName)
                    .AppendFormat(@"<tr><td class=""label"">Station</td><td>{0}</td></tr>", m.Equipment.Station == null ? string.Empty : m.Equipment.Station.StationName)
                    .AppendFormat(@"<tr><td class=""label"">Message</td><td>{0}</td></tr>", m.ReminderMessage)
                    .Append(@"<tr style=""height: 30px""></tr>");
                seq++;
            }

            // The footer paragraph comes after the table and closes the document.
            body.Append(@"</table><p>This is a system generated email, please do not reply to this email.</p></body></html>");

            return AlternateView.CreateAlternateViewFromString(body.ToString(), null, "text/html");
        }
    }
}
