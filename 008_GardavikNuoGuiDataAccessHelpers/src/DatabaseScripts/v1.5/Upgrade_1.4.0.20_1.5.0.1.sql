-- No schema change from 1.4.0.20 to 1.5.0.1.
SELECT COUNT(*) FROM Version;
