/*
 * Runs a shop screen whose whole state lives in PlayerPrefs. Every frame, Update reads money, the
 * PC count, hardware levels and the AC flag. It writes back clamped counts and the next upgrade
 * prices, then sets texts, buttons and images from them. The buy methods, wired to buttons, only
 * change PlayerPrefs and leave the display to the next Update. hwBuy charges the per-part price
 * that Update stored, so it depends on Update having run at the current level.
 */
using UnityEngine;
using UnityEngine.UI;

public class shop : MonoBehaviour
{
	/// <summary>
	/// Threshold for enabling the PC buy button and the amount PCBuy deducts.
	/// </summary>
	public int pcUnitPrice = 3000;

	/// <summary>
	/// Only gates the satellite button in Update; hackSatelit charges nothing here.
	/// </summary>
	public int satelitePrice = 100;

	/// <summary>
	/// 0 shows the hardware tab, 1 the activity tab; other values leave both as they were.
	/// </summary>
	public int val_tab;

	public Text txt_aktifiti;

	public Text txt_hardware;

	public GameObject obj_hw;

	public GameObject obj_act;

	public Color color_active;

	public Color color_inactive;

	public Button bttn_PCBuy;

	public Button bttn_satelitePlay;

	public Image img_PCBuy;

	public Image img_satelitePlay;

	public Text txt_pcValue;

	public GameObject pc3;

	public GameObject pc4;

	public GameObject pc5;

	public GameObject client3;

	public GameObject client4;

	public GameObject client5;

	public GameObject obj_ac;

	public GameObject rampokSpawn;

	public Text txt_proc;

	public Text txt_vga;

	public Text txt_ram;

	public Button bttn_proc;

	public Button bttn_vga;

	public Button bttn_ram;

	public Image img_proc;

	public Image img_vga;

	public Image img_ram;

	public Text txt_ac;

	public Button bttn_ac;

	public Image img_ac;

	public Text txt_valProc;

	public Text txt_valVGA;

	public Text txt_valRAM;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		int money = PlayerPrefs.GetInt("money");
		int pcUnit = PlayerPrefs.GetInt("pcunit");
		int proc = PlayerPrefs.GetInt("proc");
		int vga = PlayerPrefs.GetInt("vga");
		int ram = PlayerPrefs.GetInt("ram");
		int ac = PlayerPrefs.GetInt("ac");
		int procPrice = PlayerPrefs.GetInt("proc_price");
		int vgaPrice = PlayerPrefs.GetInt("vga_price");
		int ramPrice = PlayerPrefs.GetInt("ram_price");
		// A missing key reads as 0 and is saved as 2, but the local pcUnit keeps the old value, so
		// this frame's switch matches no case and the label shows that old value.
		if (pcUnit < 2)
		{
			PlayerPrefs.SetInt("pcunit", 2);
		}
		txt_pcValue.text = string.Empty + pcUnit;
		// Extra PCs and their clients turn on cumulatively: 4 shows pc3 and pc4, leaving pc5 off.
		switch (pcUnit)
		{
		case 2:
			pc3.SetActive(false);
			pc4.SetActive(false);
			pc5.SetActive(false);
			client3.SetActive(false);
			client4.SetActive(false);
			client5.SetActive(false);
			break;
		case 3:
			pc3.SetActive(true);
			pc4.SetActive(false);
			pc5.SetActive(false);
			client3.SetActive(true);
			client4.SetActive(false);
			client5.SetActive(false);
			break;
		case 4:
			pc3.SetActive(true);
			pc4.SetActive(true);
			pc5.SetActive(false);
			client3.SetActive(true);
			client4.SetActive(true);
			client5.SetActive(false);
			break;
		case 5:
			pc3.SetActive(true);
			pc4.SetActive(true);
			pc5.SetActive(true);
			client3.SetActive(true);
			client4.SetActive(true);
			client5.SetActive(true);
			bttn_PCBuy.enabled = false;
			img_PCBuy.color = Color.gray;
			break;
		}
		// Saved for later frames only; this frame still uses the unclamped pcUnit.
		if (pcUnit > 5)
		{
			PlayerPrefs.SetInt("pcunit", 5);
		}
		if (pcUnit < 5)
		{
			rampokSpawn.SetActive(false);
		}
		if (pcUnit >= 5)
		{
			rampokSpawn.SetActive(true);
		}
		if (money < pcUnitPrice)
		{
			bttn_PCBuy.enabled = false;
			img_PCBuy.color = Color.gray;
		}
		// The pcUnit < 5 test keeps the button disabled at 5, where the switch already greyed it.
		if (money >= pcUnitPrice && pcUnit < 5)
		{
			bttn_PCBuy.enabled = true;
			img_PCBuy.color = Color.white;
		}
		if (money < satelitePrice)
		{
			bttn_satelitePlay.enabled = false;
			img_satelitePlay.color = Color.gray;
		}
		if (money >= satelitePrice)
		{
			bttn_satelitePlay.enabled = true;
			img_satelitePlay.color = Color.white;
		}
		if (money < 5000)
		{
			bttn_ac.enabled = false;
			img_ac.color = Color.gray;
		}
		if (money >= 5000)
		{
			bttn_ac.enabled = true;
			img_ac.color = Color.white;
		}
		if (val_tab == 0)
		{
			txt_hardware.color = color_active;
			txt_aktifiti.color = color_inactive;
			obj_act.SetActive(false);
			obj_hw.SetActive(true);
		}
		if (val_tab == 1)
		{
			txt_hardware.color = color_inactive;
			txt_aktifiti.color = color_active;
			obj_act.SetActive(true);
			obj_hw.SetActive(false);
		}
		// Levels 0 to 4 store the cost of the next level, e.g. proc 2 saves 1700; the label shows
		// procPrice read at the top, so it shows the new price from the next frame on.
		if (proc == 0)
		{
			PlayerPrefs.SetInt("proc_price", 800);
			txt_proc.text = string.Empty + procPrice;
		}
		else if (proc == 1)
		{
			PlayerPrefs.SetInt("proc_price", 1000);
			txt_proc.text = string.Empty + procPrice;
		}
		else if (proc == 2)
		{
			PlayerPrefs.SetInt("proc_price", 1700);
			txt_proc.text = string.Empty + procPrice;
		}
		else if (proc == 3)
		{
			PlayerPrefs.SetInt("proc_price", 2600);
			txt_proc.text = string.Empty + procPrice;
		}
		else if (proc == 4)
		{
			PlayerPrefs.SetInt("proc_price", 3500);
			txt_proc.text = string.Empty + procPrice;
		}
		else if (proc == 5)
		{
			// At the cap level 5 no price is stored and the button is greyed.
			txt_proc.text = "MAX";
			bttn_proc.enabled = false;
			img_proc.color = Color.gray;
		}
		if (vga == 0)
		{
			PlayerPrefs.SetInt("vga_price", 900);
			txt_vga.text = string.Empty + vgaPrice;
		}
		else if (vga == 1)
		{
			PlayerPrefs.SetInt("vga_price", 1200);
			txt_vga.text = string.Empty + vgaPrice;
		}
		else if (vga == 2)
		{
			PlayerPrefs.SetInt("vga_price", 2000);
			txt_vga.text = string.Empty + vgaPrice;
		}
		else if (vga == 3)
		{
			PlayerPrefs.SetInt("vga_price", 2700);
			txt_vga.text = string.Empty + vgaPrice;
		}
		else if (vga == 4)
		{
			PlayerPrefs.SetInt("vga_price", 4000);
			txt_vga.text = string.Empty + vgaPrice;
		}
		else if (vga == 5)
		{
			txt_vga.text = "MAX";
			bttn_vga.enabled = false;
			img_vga.color = Color.gray;
		}
		if (ram == 0)
		{
			PlayerPrefs.SetInt("ram_price", 400);
			txt_ram.text = string.Empty + ramPrice;
		}
		else if (ram == 1)
		{
			PlayerPrefs.SetInt("ram_price", 800);
			txt_ram.text = string.Empty + ramPrice;
		}
		else if (ram == 2)
		{
			PlayerPrefs.SetInt("ram_price", 1200);
			txt_ram.text = string.Empty + ramPrice;
		}
		else if (ram == 3)
		{
			PlayerPrefs.SetInt("ram_price", 1600);
			txt_ram.text = string.Empty + ramPrice;
		}
		else if (ram == 4)
		{
			PlayerPrefs.SetInt("ram_price", 2000);
			txt_ram.text = string.Empty + ramPrice;
		}
		else if (ram == 5)
		{
			txt_ram.text = "MAX";
			bttn_ram.enabled = false;
			img_ram.color = Color.gray;
		}
		// This runs after the money check and sets the final AC button state whenever ac is 0 or
		// 1; before the AC is bought the button still needs the 5000.
		if (ac == 0)
		{
			txt_ac.text = "5000K";
			bttn_ac.enabled = money >= 5000;
			img_ac.color = money >= 5000 ? Color.white : Color.gray;
			obj_ac.SetActive(false);
		}
		if (ac == 1)
		{
			txt_ac.text = "MAX";
			bttn_ac.enabled = false;
			img_ac.color = Color.gray;
			obj_ac.SetActive(true);
		}
		// The raw levels, 0 to 5, shown beside each part.
		txt_valProc.text = string.Empty + proc;
		txt_valVGA.text = string.Empty + vga;
		txt_valRAM.text = string.Empty + ram;
	}

	/// <summary>
	/// Takes effect on the next Update, which reads val_tab.
	/// </summary>
	public virtual void setTab(int val)
	{
		val_tab = val;
	}

	/// <summary>
	/// No money check here; the button is disabled in Update when money is below pcUnitPrice. A
	/// count of 5 can still reach 6, which Update saves back as 5.
	/// </summary>
	public virtual void PCBuy()
	{
		int value = PlayerPrefs.GetInt("pcunit");
		int money = PlayerPrefs.GetInt("money");
		if (value < 6)
		{
			value++;
			money -= pcUnitPrice;
			PlayerPrefs.SetInt("pcunit", value);
			PlayerPrefs.SetInt("money", money);
		}
	}

	/// <summary>
	/// hwStatus 0 is proc, 1 vga, 2 ram; other values do nothing. E.g. proc 3 with stored price
	/// 2600 and 3000 money gives proc 4 and 400 money.
	/// </summary>
	public virtual void hwBuy(int hwStatus)
	{
		int money = PlayerPrefs.GetInt("money");
		int proc = PlayerPrefs.GetInt("proc");
		int vga = PlayerPrefs.GetInt("vga");
		int ram = PlayerPrefs.GetInt("ram");
		int procPrice = PlayerPrefs.GetInt("proc_price");
		int vgaPrice = PlayerPrefs.GetInt("vga_price");
		int ramPrice = PlayerPrefs.GetInt("ram_price");
		switch (hwStatus)
		{
		case 0:
			if (proc <= 5 && money >= procPrice)
			{
				proc++;
				money -= procPrice;
				PlayerPrefs.SetInt("proc", proc);
				PlayerPrefs.SetInt("money", money);
			}
			// proc <= 5 lets level 5 rise to 6, and this writes it straight back to 5.
			if (proc > 5)
			{
				PlayerPrefs.SetInt("proc", 5);
			}
			break;
		case 1:
			if (vga <= 5 && money >= vgaPrice)
			{
				vga++;
				money -= vgaPrice;
				PlayerPrefs.SetInt("vga", vga);
				PlayerPrefs.SetInt("money", money);
			}
			if (vga > 5)
			{
				PlayerPrefs.SetInt("vga", 5);
			}
			break;
		case 2:
			if (ram <= 5 && money >= ramPrice)
			{
				ram++;
				money -= ramPrice;
				PlayerPrefs.SetInt("ram", ram);
				PlayerPrefs.SetInt("money", money);
			}
			if (ram > 5)
			{
				PlayerPrefs.SetInt("ram", 5);
			}
			break;
		}
	}

	public virtual void hackSatelit()
	{
		// Leaves this scene for the one named hackSatelit.
		Application.LoadLevel("hackSatelit");
	}

	/// <summary>
	/// Charges 5000 and sets ac to 1, which Update then shows as MAX with obj_ac active; with less
	/// money nothing changes.
	/// </summary>
	public virtual void buyAC()
	{
		int money = PlayerPrefs.GetInt("money");
		if (money >= 5000)
		{
			money -= 5000;
			PlayerPrefs.SetInt("money", money);
			PlayerPrefs.SetInt("ac", 1);
		}
	}
}
