/*
 * Picks one of 28 tip indexes at random when the object starts and writes that tip into the Text
 * component on the same object. The tip is in Russian when MENU_MANAGER.LANGUAGE is 0 and in
 * English for any other value. Each index is tested by its own if, so exactly one branch matches
 * and the order of the tests does not matter.
 */
using UnityEngine;

public class HIHT : MonoBehaviour {
	/// <summary>
	/// Used only within Start; nothing else reads it.
	/// </summary>
	private int RND;
	// Use this for initialization
	void Start () {
		// The int overload of Random.Range excludes its upper bound, so RND runs from 0 to 27,
		// each with chance 1 in 28. Raising the bound without adding a branch for the new value
		// would leave the Text showing whatever it held in the scene.
		RND = Random.Range (0, 28);
		// The language is read once, here at Start; switching it later does not change a tip
		// already shown.
		if (RND == 0){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Чтобы войти  в крутой поворот на высокой скорости используйте ручной тормоз!";
			else GetComponent<UnityEngine.UI.Text>().text = "To enter a sharp turn at high speed, use the handbrake!";
		}
		if (RND == 1){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Заходите в игру каждый день, чтобы получать бонусы!";
			else GetComponent<UnityEngine.UI.Text>().text = "Come to the game every day to get bonuses!";
		}
		// Each branch makes two GetComponent lookups in its text, but only one of the two runs,
		// chosen by the language test.
		if (RND == 2){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Вам понравилась игра? Оставьте отзыв в Google Play!";
			else GetComponent<UnityEngine.UI.Text>().text = "You like the game? Leave a review on Google Play!";
		}
		// The long run of spaces inside both strings is part of the displayed text.
		if (RND == 3){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "В игре имеется выбор типа управления                                ( стрелки, руль, наклон, геймпад)";
			else GetComponent<UnityEngine.UI.Text>().text = "The game has a choice of control type                               ( arrows, steering wheel, tilt, gamepad)";
		}
		if (RND == 4){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Изменение качества изображения существенно влияет на производительность игры!";
			else GetComponent<UnityEngine.UI.Text>().text = "Changing the image quality significantly affects the performance of the game!";
		}
		// Indexes 5 and 6 set the same text, so this tip shows with chance 2 in 28 rather than 1
		// in 28.
		if (RND == 5){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "В свободном мире вас ждут различные испытания!";
			else GetComponent<UnityEngine.UI.Text>().text = "In the free race, you are waiting for a variety of trials!";
		}
		if (RND == 6){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "В свободном мире вас ждут различные испытания!";
			else GetComponent<UnityEngine.UI.Text>().text = "In the free race, you are waiting for a variety of trials!";
		}
		if (RND == 7){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Собирайте детали в свободной мире, для улучшения характеристик машины!";
			else GetComponent<UnityEngine.UI.Text>().text = "Collect parts in the free race to improve the performance of the car!";
		}
		// Indexes 8, 9 and 12 each carry one game-progress tip: reputation, betting and case
		// value.
		if (RND == 8){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Для открытия следующих сезонов зарабатывайте очки репутации!";
			else GetComponent<UnityEngine.UI.Text>().text = "To open the next season, earn reputation points!";
		}
		if (RND == 9){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Ставьте ставку на гонку если вы уверены в своих силах!";
			else GetComponent<UnityEngine.UI.Text>().text = "Bet on the race if you are confident in your abilities!";
		}
		if (RND == 10){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Заходя в игру каждый день, вы получаете возможность открыть бесплатный кейс!";
			else GetComponent<UnityEngine.UI.Text>().text = "Entering the game every day, you get the opportunity to open a free case!";
		}
		// Indexes 10 to 12 are the case-opening tips.
		if (RND == 11){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Испытайте удачу открывая кейсы, в которых вы найдете много интересного!";
			else GetComponent<UnityEngine.UI.Text>().text = "Try your luck opening cases in which you will find a lot of interesting things!";
		}
		if (RND == 12){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Чем дороже кейс, тем больше награды ждет вас внутри но и выиграть будет его сложнее!";
			else GetComponent<UnityEngine.UI.Text>().text = "The more expensive the case, the more rewards are waiting for you inside but it will be harder to win!";
		}
		if (RND == 13){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Улучшайте управление машины, чтобы лучше входить в повороты!";
			else GetComponent<UnityEngine.UI.Text>().text = "Improve the control of the car to better enter the turns!";
		}
		// Indexes 13 to 15 cover the three car upgrades: handling, top speed and power.
		if (RND == 14){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Улучшайте максимальную скорость, чтобы легче проходить события СКОРОСТЬ!";
			else GetComponent<UnityEngine.UI.Text>().text = "Improve max speed to make it easier to pass events SPEED!";
		}
		if (RND == 15){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Улучшайте мощность, чтобы быстрее набирать скорость!";
			else GetComponent<UnityEngine.UI.Text>().text = "Improve car power to quickly pick up speed!";
		}
		// Indexes 16, 18 and 27 point the player to settings: camera distance, traffic and music
		// style.
		if (RND == 16){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Расстояние камеры можно менять в настройках игры!";
			else GetComponent<UnityEngine.UI.Text>().text = "The camera distance can be changed in the game settings!";
		}
		if (RND == 17){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Вам нравятся игры от GALLALOR? Посмотрите наши другие игры!";
			else GetComponent<UnityEngine.UI.Text>().text = "Do you like GALLALOR games? Look our other games!";
		}
		if (RND == 18){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Надоел трафик? Вы можете выключить его в настройках!";
			else GetComponent<UnityEngine.UI.Text>().text = "Tired of traffic? You can turn it off in settings!";
		}
		// The free-ride police tip.
		if (RND == 19){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "В свободном мире при нарушении скорости полиция попытается задержать вас!";
			else GetComponent<UnityEngine.UI.Text>().text = "In the free race violation of the speed the police try to detain you!";
		}
		// Index 27 is tested here, ahead of 20, which works because the tests are independent. A
		// new tip needs the next unused index, 28, together with a higher Random.Range bound.
		if (RND == 27){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Вы можете выбрать свой любимый стиль музыки в настройках игры!";
			else GetComponent<UnityEngine.UI.Text>().text = "You can choose your favorite music style in the game settings!";
		}
		if (RND == 20){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Для идеального дрифта, вам нужно выбрать правильный угол и скорость для поворота!";
			else GetComponent<UnityEngine.UI.Text>().text = "For a perfect drift, you need to choose the right angle and speed to rotate!";
		}
		// The checkpoint count, 3, is written directly into both strings.
		if (RND == 21){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "В каждой гонке вам необходимо пройти через 3 чекпоинта!";
			else GetComponent<UnityEngine.UI.Text>().text = "In each race you need to go through 3 checkpoints!";
		}
		// Like 5 and 6, indexes 22 and 23 share one text, so the bet-difficulty tip also has
		// chance 2 in 28. Together the two pairs leave 26 distinct tips among the 28 indexes.
		if (RND == 22){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Чем выше ставка, тем сложнее становится игра!";
			else GetComponent<UnityEngine.UI.Text>().text = "The higher the bet, the harder the game becomes!";
		}
		if (RND == 23){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Чем выше ставка, тем сложнее становится игра!";
			else GetComponent<UnityEngine.UI.Text>().text = "The higher the bet, the harder the game becomes!";
		}
		if (RND == 24){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Дрифтуйте в свободном мире и устанавливайте новые рекорды!";
			else GetComponent<UnityEngine.UI.Text>().text = "Drift in the free race and set new world record!";
		}
		if (RND == 25){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Прыгайте с трамплинов в свободном мире и устанавливайте новые рекорды!";
			else GetComponent<UnityEngine.UI.Text>().text = "Jump from trampolines in the race world and set new records!";
		}
		// Index 26 is the last branch. After it Start ends, and this object's text is not touched
		// again.
		if (RND == 26){
			if (MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "Удерживайте макс. скорость в свободном мире и устанавливайте новые рекорды!";
			else GetComponent<UnityEngine.UI.Text>().text = "Hold max speed in the free race and set new records!";
		}
	}
}
