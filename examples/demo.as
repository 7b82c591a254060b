.* Demo cell for ZalriTec: open it, then Robot > Connect reaches the stand-in controller (start.sh starts it).
.* AS version : ASF_01000000 14/12/26
.PROGRAM main() ;Main program
	; Move home, then pick parts while the cell is ready
	SPEED speed_val
	HOME
	WHILE SIG(i_ready) DO
	  CALL pick
	  counter = counter + 1
	END
.END
.PROGRAM pick() ;Pick one part
	LAPPRO place[1], 100
	LMOVE place[1]
	SIGNAL o_grip
	TWAIT 0.5
	LDEPART 100
	JMOVE #home
.END
.PROGRAM Comment___ () ; Comments for IDE. Do not use.
	; @@@ PROJECT @@@
	; Demo cell: pick parts from place[1]
	; @@@ HISTORY @@@
	; @@@ INSPECTION @@@
	; counter
	; @@@ CONNECTION @@@
	; Stand-in controller
	; 127.0.0.1
	; 9023
	; @@@ PROGRAM @@@
	; MainProg:main
	; 0:main:F
	; 0:pick:F
	; @@@ TRANS @@@
	; Place[] pick positions
	; @@@ JOINTS @@@
	; #Home home position
	; @@@ REALS @@@
	; Speed_Val speed in percent
	; @@@ STRINGS @@@
	; @@@ INTEGER @@@
	; Counter parts picked
	; @@@ SIGNALS @@@
	; o_grip gripper closed
	; i_ready cell ready
	; @@@ TOOLS @@@
	; @@@ BASE @@@
	; @@@ FRAME @@@
	; @@@ BOOL @@@
.END
.TRANS
place[1] 500.000000 0.000000 300.000000 0.000000 180.000000 0.000000
.END
.JOINTS
#home 0.000000 0.000000 -90.000000 0.000000 -90.000000 0.000000
.END
.REALS
o_grip = 1
i_ready = 1001
speed_val = 50
.END
.INTEGER
counter = 0
.END
