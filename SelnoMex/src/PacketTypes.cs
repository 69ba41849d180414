/*
 * The request and reply codes carried in the first byte of every Packet frame. One code per
 * operation of CommDevice; replies that only acknowledge a request come back as PING_RESP, and
 * replies that carry data keep the code of their request.
 */
namespace SelnoMex
{
	public enum PacketTypes : byte
	{
		// Adapter (USB link) requests
		USB_GET_VERSION = 0x01,
		USB_ERASE = 0x02,
		USB_PROGRAM_FLASH = 0x03,
		USB_INSTALL_REQUEST = 0x04,

		// Controller identity
		GET_VERSION = 0x10,
		GET_DRAGONSL_VER = 0x11,
		GET_SERIAL_NUMBER = 0x12,
		GET_DATESTAMP = 0x13,
		GET_ONTIME = 0x14,

		// Controller firmware (bootloader)
		ERASE_FLASH = 0x20,
		BOB_ERASE_FLASH = 0x21,
		PROGRAM_FLASH = 0x22,
		REBOOT_HOLD_DATALOW = 0x23,

		// Settings and throttle tables
		GET_PROG_VALUES = 0x30,
		FLASH_PROG_VALUES = 0x31,
		CMD_ERASE_PROG_VALUES = 0x32,
		GET_THROTTLE_VALUES = 0x33,
		FLASH_THROTTLE_VALUES = 0x34,
		CMD_ERASE_THROTTLE_VALUES = 0x35,

		// Servo pass-through and LEDs
		SET_LED_DISPLAY = 0x40,
		TEST_SERVO_CMD = 0x41,
		DISABLE_SERVO_MODE = 0x42,
		READ_PACKET_FROM_SERVO = 0x43,

		// Link check
		PING = 0x50,
		PING_RESP = 0x51,

		// Data logger
		CMD_GET_CURRENT_CALIB = 0x60,
		CMD_ERASE_LOG_DATA = 0x61,
		CMD_GET_LOG_DATA_LEN = 0x62,
		CMD_GET_LOG_DATA = 0x63
	}
}
