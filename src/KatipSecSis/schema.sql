CREATE TABLE tblMetins (MetinID INTEGER PRIMARY KEY AUTOINCREMENT, Metin TEXT, MetinBaslik TEXT);
CREATE TABLE tblIstatistik (ID INTEGER PRIMARY KEY AUTOINCREMENT, MetinID INTEGER, TarihSaat TEXT, Dogru TEXT, Yanlis TEXT, Toplam TEXT);
CREATE TABLE tblAdaylar (AdayID INTEGER PRIMARY KEY AUTOINCREMENT, AdSoyad TEXT);
INSERT INTO tblMetins (Metin, MetinBaslik) VALUES ('Bilgisayar başında uzun süre çalışan kişiler, klavyeyi on parmakla kullanmayı öğrenerek hem zamandan hem de emekten tasarruf ederler. Düzenli çalışma ile hız ve doğruluk birlikte artar.', 'On Parmak Klavye');
INSERT INTO tblMetins (Metin, MetinBaslik) VALUES ('İstanbul, iki kıtayı birbirine bağlayan köprüleriyle ünlü bir şehirdir. Boğazın kıyısında yürüyen insanlar, martıların sesi eşliğinde denizi seyreder.', 'İstanbul');
