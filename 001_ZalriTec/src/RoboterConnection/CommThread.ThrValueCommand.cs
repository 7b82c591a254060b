/*
 * Sends a text command over the `_Commu` connection and turns the reply into an integer status,
 * reconnecting first when the link is down. Both methods run identical steps: reconnect if needed,
 * send, read the first reply element, log the command unless inspecting, and remap negative codes.
 */
namespace RoboterConnection {
    using System;
    using System.Collections;

    public partial class CommThread {
        // Methods
        private int ThrValueCommand(string cmd) {
            ArrayList list;
            int num = 0;
            if (!this._Commu.IsConnected) {
                num = this.ThrReconnect();
            }
            // A failed reconnect result is returned as is; a zero result with the link still down
            // returns 0 without sending.
            if (!((num == 0) && this._Commu.IsConnected)) {
                return num;
            }
            try {
                this._LastLog = "";
                list = (ArrayList) this._Commu.command(cmd);
                // Convert.ToInt16 throws on values outside the 16-bit range, which the catch turns
                // into -6.
                num = Convert.ToInt16(list[0]);
                list.Clear();
                if (!this._IsInspect) {
                    this.ThrAddComLogFile(cmd + "\r\n");
                }
                // Negative replies shift down by two, so a reply of -1 returns -3.
                if (num < 0) {
                    num -= 2;
                }
                return num;
            } catch (Exception) {
                // Any failure in sending, casting, converting or logging yields -6.
                num = -6;
                return num;
            }
        }

        private int ThrCommandInt(string cmd) {
            ArrayList list;
            int num = 0;
            if (!this._Commu.IsConnected) {
                num = this.ThrReconnect();
            }
            if (!((num == 0) && this._Commu.IsConnected)) {
                return num;
            }
            try {
                this._LastLog = "";
                list = (ArrayList) this._Commu.command(cmd);
                num = Convert.ToInt16(list[0]);
                list.Clear();
                if (!this._IsInspect) {
                    this.ThrAddComLogFile(cmd + "\r\n");
                }
                if (num < 0) {
                    num -= 2;
                }
                return num;
            } catch (Exception) {
                num = -6;
                return num;
            }
        }
    }
}
